/*
 * Refills an energy value stored in PlayerPrefs under "startenergyleft" by one unit every two
 * minutes, up to 10. It uses a timestamp saved under "TimeOfenergy24" as comma-separated local
 * date parts. Update runs CheckTime24 every frame while energy is below 10 and drops the timestamp
 * once energy is 10 or more. CheckTime24 starts the timestamp if it is absent, formats a
 * two-minute countdown, and on each elapsed interval adds one unit and moves the timestamp
 * forward. Update also schedules one local notification through AndroidNotificationManager when
 * energy falls below 3 while Life is 3, and cancels it when energy is exactly 3.
 */
using UnityEngine;
using UnityEngine.UI;
using SA.Android.App;
using SA.Android.Log;
using SA.Android.Notifications;
public class energycountdown : MonoBehaviour {

	/// <summary>
	/// Label that CheckTime24 fills with the countdown and shows or hides.
	/// </summary>
	public Text energytimeleft;
	public GameObject countdowngroup;
	public System.DateTime rightNow;
	/// <summary>
	/// When true, Update calls CheckTime24 even with energy at 10, which is the only way the
	/// full-energy branch at the end of CheckTime24 runs. With energy below 10 it makes CheckTime24
	/// run twice in one frame.
	/// </summary>
	public bool CheckItANyHow;
	/// <summary>
	/// Last formatted countdown. CheckTime24 displays it before recomputing it, so the label shows
	/// the value from the previous call.
	/// </summary>
	string countdownText;
	private int countdownseconds;
	private int countdownminutes;
	/// <summary>
	/// 0 means no notification is scheduled. Update stores the id returned by
	/// ScheduleLocalNotification and resets it to 0 after cancelling.
	/// </summary>
	public int NotificationId4;


	void Start ()
	{
	}



	void Update()
	{
		// GetFloat returns 0 for a missing key, so a fresh install counts as empty energy and
		// starts the refill timer.
		if (PlayerPrefs.GetFloat("startenergyleft") < 10) {
			CheckTime24 ();	}
		else {PlayerPrefs.DeleteKey("TimeOfenergy24");}


		if (CheckItANyHow) {
			CheckTime24 ();
		}

		// One notification is scheduled while the condition holds; its id is kept until it is cancelled.
		if (PlayerPrefs.GetFloat("startenergyleft") < 3 && PlayerPrefs.GetInt("Life") == 3 && NotificationId4 == 0) {
			int NotificationDisplayDuration = 200;
			NotificationId4 = SA_Singleton<AndroidNotificationManager>.instance.ScheduleLocalNotification("Amazing Masterchef", "You get 3 energy",NotificationDisplayDuration);
		}
		else if(PlayerPrefs.GetFloat("startenergyleft") == 3)
		{
			// The scheduled id is cancelled when energy is exactly 3, so a later drop schedules anew.
			SA_Singleton<AndroidNotificationManager>.instance.CancelLocalNotification(NotificationId4, true);
			NotificationId4 = 0;

		}

	}



	/// <summary>
	/// Stamps the current local time as the refill start, in the year,month,day,hour,minute,second
	/// form that CheckTime24 parses. It overwrites any running interval, so the next unit arrives
	/// two minutes after this call.
	/// </summary>
	public void SetTimeOFLastLife()
	{
		rightNow = System.DateTime.Now;
		string tempDate = rightNow.Year + "," + rightNow.Month + "," + rightNow.Day + "," + rightNow.Hour + "," + rightNow.Minute + "," + rightNow.Second ;
		Debug.LogWarning ("LastPlayed"+ tempDate );
		PlayerPrefs.SetString("TimeOfenergy24", tempDate);
	}


	/// <summary>
	/// Runs one refill step per call. At most one unit is added, because the energy checks form a
	/// single else-if chain.
	/// </summary>
	void CheckTime24()
	{
		rightNow = System.DateTime.Now;
		if (PlayerPrefs.HasKey("TimeOfenergy24"))
		{

            if (energytimeleft != null)
            {
                Debug.LogWarning("time");
                energytimeleft.text = " " + countdownText;
            }
            energytimeleft.gameObject.SetActive(true);



						// The saved string must split into at least six integer parts. Fewer parts
						// throw IndexOutOfRangeException, a non-number throws FormatException, and
						// an impossible date throws in the DateTime constructor. The writers in
						// this class always store six integer parts.
						string previousDate = PlayerPrefs.GetString("TimeOfenergy24");

						string[] temp = previousDate.Split(',');int year = int.Parse(temp[0]);
						int month = int.Parse(temp[1]);int day = int.Parse(temp[2]);int hour = int.Parse(temp[3]);
						int minute = int.Parse (temp[4]);
						int second = int.Parse (temp[5]);
			

						System.DateTime savedDate = new System.DateTime(year, month, day, hour, minute, second);
						System.TimeSpan difference = rightNow - savedDate;


						// These are truncated totals, so 1 minute 59 seconds gives minutes 1 and
						// no refill yet. Any of the three tests below passes only once at least
						// two whole minutes have elapsed.
						int days = (int)difference.TotalDays;
						int hours = (int)difference.TotalHours;
						// Countdown for a two minute wait: 35 seconds elapsed leaves 85 seconds, 1
						// minute and 25 seconds, shown as "01:25"; past two minutes it shows "00:00".
						int secondsleft = System.Math.Max (0, 120 - (int)difference.TotalSeconds);
						countdownseconds = secondsleft % 60;
						countdownminutes = secondsleft / 60;
						int minutes = (int) difference.TotalMinutes;
						// Pads to two digits: 65 seconds left gives 1 and 5, shown as "01:05",
						// while 70 seconds gives "01:10" through the next branch.
						if (countdownseconds < 10) {
						countdownText = countdownminutes + ":" + "0" + countdownseconds;
						if (countdownminutes < 10) {
							countdownText = "0" + countdownminutes + ":" + "0" + countdownseconds;
						}
					} else if (countdownminutes < 10 && countdownseconds >= 10) {
						countdownText = "0" + countdownminutes + ":" + countdownseconds;

					} else {
						countdownText = countdownminutes + ":" + countdownseconds;
					}



			// At 9, the last unit fills energy to 10, so the timestamp is removed and the label
			// hidden instead of moving the timestamp forward.
			if (PlayerPrefs.GetFloat ("startenergyleft") == 9) {
							if (days > 0 || hours >= 1 || minutes >= 2) {
								PlayerPrefs.SetFloat ("startenergyleft", 10);
								PlayerPrefs.DeleteKey ("TimeOfenergy24");
								energytimeleft.gameObject.SetActive (false);
							}
						}else			if (PlayerPrefs.GetFloat ("startenergyleft") == 8) {
						// In this and each branch below, the timestamp moves forward by exactly
						// two minutes rather than to now, so extra elapsed time carries over. For
						// example, with the timestamp at 10:00:00, the clock at 10:05:00 and
						// energy 5: this call gives 6 and saves 10:02:00, the next frame gives 7
						// and saves 10:04:00, and then one minute remains, so the countdown
						// becomes "01:00".
						if (days > 0 || hours >= 1 || minutes >= 2) {
							energytimeleft.gameObject.SetActive (true);
							PlayerPrefs.SetFloat ("startenergyleft", 9);
							string previousDate2 = PlayerPrefs.GetString("TimeOfenergy24");
							
							System.DateTime savedDate2 = savedDate.AddMinutes(2);

							string timetoadd = savedDate2.Year + "," + savedDate2.Month + "," + savedDate2.Day + "," + savedDate2.Hour + "," + savedDate2.Minute + "," + savedDate2.Second;
							Debug.LogWarning ("timetoadd" +previousDate2);
							Debug.LogWarning ("tempDatetoadd" +timetoadd);
							PlayerPrefs.SetString("TimeOfenergy24", timetoadd);
						}
					}else		if (PlayerPrefs.GetFloat ("startenergyleft") == 7) {
						if (days > 0 || hours >= 1 || minutes >= 2) {
							energytimeleft.gameObject.SetActive (true);
							PlayerPrefs.SetFloat ("startenergyleft", 8);
							string previousDate2 = PlayerPrefs.GetString("TimeOfenergy24");
							System.DateTime savedDate2 = savedDate.AddMinutes(2);
							
							string timetoadd = savedDate2.Year + "," + savedDate2.Month + "," + savedDate2.Day + "," + savedDate2.Hour + "," + savedDate2.Minute + "," + savedDate2.Second;
							
							Debug.LogWarning ("timetoadd" +previousDate2);
							Debug.LogWarning ("tempDatetoadd" +timetoadd);
							PlayerPrefs.SetString("TimeOfenergy24", timetoadd);
						}
					}else		if (PlayerPrefs.GetFloat ("startenergyleft") ==6) {
						if (days > 0 || hours >= 1 || minutes >= 2) {
							energytimeleft.gameObject.SetActive (true);
							PlayerPrefs.SetFloat ("startenergyleft", 7);
							string previousDate2 = PlayerPrefs.GetString("TimeOfenergy24");
							System.DateTime savedDate2 = savedDate.AddMinutes(2);
							
							string timetoadd = savedDate2.Year + "," + savedDate2.Month + "," + savedDate2.Day + "," + savedDate2.Hour + "," + savedDate2.Minute + "," + savedDate2.Second;
							Debug.LogWarning ("timetoadd" +previousDate2);
							Debug.LogWarning ("tempDatetoadd" +timetoadd);
							PlayerPrefs.SetString("TimeOfenergy24", timetoadd);
						}
					}else		if (PlayerPrefs.GetFloat ("startenergyleft") == 5) {
						if (days > 0 || hours >= 1 || minutes >= 2) {
							energytimeleft.gameObject.SetActive (true);
							PlayerPrefs.SetFloat ("startenergyleft", 6);
							string previousDate2 = PlayerPrefs.GetString("TimeOfenergy24");
							System.DateTime savedDate2 = savedDate.AddMinutes(2);
							
							string timetoadd = savedDate2.Year + "," + savedDate2.Month + "," + savedDate2.Day + "," + savedDate2.Hour + "," + savedDate2.Minute + "," + savedDate2.Second;
							Debug.LogWarning ("timetoadd" +previousDate2);
							Debug.LogWarning ("tempDatetoadd" +timetoadd);
							PlayerPrefs.SetString("TimeOfenergy24", timetoadd);
						}
					}else		if (PlayerPrefs.GetFloat ("startenergyleft") ==4) {
						if (days > 0 || hours >= 1 || minutes >= 2) {
							energytimeleft.gameObject.SetActive (true);
							PlayerPrefs.SetFloat ("startenergyleft", 5);
							string previousDate2 = PlayerPrefs.GetString("TimeOfenergy24");
							System.DateTime savedDate2 = savedDate.AddMinutes(2);
							
							string timetoadd = savedDate2.Year + "," + savedDate2.Month + "," + savedDate2.Day + "," + savedDate2.Hour + "," + savedDate2.Minute + "," + savedDate2.Second;
							Debug.LogWarning ("timetoadd" +previousDate2);
							Debug.LogWarning ("tempDatetoadd" +timetoadd);
							PlayerPrefs.SetString("TimeOfenergy24", timetoadd);
						}
					}else		if (PlayerPrefs.GetFloat ("startenergyleft") == 3) {
						if (days > 0 || hours >= 1 || minutes >= 2) {
							energytimeleft.gameObject.SetActive (true);
							PlayerPrefs.SetFloat ("startenergyleft", 4);
							string previousDate2 = PlayerPrefs.GetString("TimeOfenergy24");
							System.DateTime savedDate2 = savedDate.AddMinutes(2);
							
							string timetoadd = savedDate2.Year + "," + savedDate2.Month + "," + savedDate2.Day + "," + savedDate2.Hour + "," + savedDate2.Minute + "," + savedDate2.Second;
							Debug.LogWarning ("timetoadd" +previousDate2);
							Debug.LogWarning ("tempDatetoadd" +timetoadd);
							PlayerPrefs.SetString("TimeOfenergy24", timetoadd);
						}
					}else		if (PlayerPrefs.GetFloat ("startenergyleft") == 2) {
						if (days > 0 || hours >= 1 || minutes >= 2) {
							energytimeleft.gameObject.SetActive (true);
							PlayerPrefs.SetFloat ("startenergyleft", 3);
							string previousDate2 = PlayerPrefs.GetString("TimeOfenergy24");
							System.DateTime savedDate2 = savedDate.AddMinutes(2);
							
							string timetoadd = savedDate2.Year + "," + savedDate2.Month + "," + savedDate2.Day + "," + savedDate2.Hour + "," + savedDate2.Minute + "," + savedDate2.Second;
							Debug.LogWarning ("timetoadd" +previousDate2);
							Debug.LogWarning ("tempDatetoadd" +timetoadd);
							PlayerPrefs.SetString("TimeOfenergy24", timetoadd);
						}
					}else		if (PlayerPrefs.GetFloat ("startenergyleft") ==1) {
						if (days > 0 || hours >= 1 || minutes >= 2) {
							energytimeleft.gameObject.SetActive (true);
							PlayerPrefs.SetFloat ("startenergyleft", 2);
							string previousDate2 = PlayerPrefs.GetString("TimeOfenergy24");
							System.DateTime savedDate2 = savedDate.AddMinutes(2);
							
							string timetoadd = savedDate2.Year + "," + savedDate2.Month + "," + savedDate2.Day + "," + savedDate2.Hour + "," + savedDate2.Minute + "," + savedDate2.Second;
							Debug.LogWarning ("timetoadd" +previousDate2);
							Debug.LogWarning ("tempDatetoadd" +timetoadd);
							PlayerPrefs.SetString("TimeOfenergy24", timetoadd);
						}
					}else		if (PlayerPrefs.GetFloat ("startenergyleft") == 0) {
						if (days > 0 || hours >= 1 || minutes >= 2) {
							energytimeleft.gameObject.SetActive (true);
							PlayerPrefs.SetFloat ("startenergyleft", 1);
							string previousDate2 = PlayerPrefs.GetString("TimeOfenergy24");
							System.DateTime savedDate2 = savedDate.AddMinutes(2);
							
							string timetoadd = savedDate2.Year + "," + savedDate2.Month + "," + savedDate2.Day + "," + savedDate2.Hour + "," + savedDate2.Minute + "," + savedDate2.Second;
							Debug.LogWarning ("timetoadd" +previousDate2);
							Debug.LogWarning ("tempDatetoadd" +timetoadd);
							PlayerPrefs.SetString("TimeOfenergy24", timetoadd);
						}
					}
				} else {
			// With no timestamp yet, any energy below 10 starts the two-minute interval now.
			if (PlayerPrefs.GetFloat("startenergyleft") < 10) {
				string tempDate1 = rightNow.Year + "," + rightNow.Month + "," + rightNow.Day + "," + rightNow.Hour + "," + rightNow.Minute + "," + rightNow.Second ;
				Debug.LogWarning (tempDate1);
				PlayerPrefs.SetString("TimeOfenergy24", tempDate1);

			}
			else if(PlayerPrefs.GetFloat("startenergyleft") == 10) {
				PlayerPrefs.DeleteKey("TimeOTimeOfenergy24f24");
				// Reached with energy at 10 and no timestamp, which Update only allows through
				// CheckItANyHow; it hides the countdown label and group.
				energytimeleft.gameObject.SetActive (false);
				countdowngroup.gameObject.SetActive (false);

			}
				}
	}
}
