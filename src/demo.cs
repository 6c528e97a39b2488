/*
 * Drives a scripted dialogue overlay from a step counter kept in PlayerPrefs under "demo". Each
 * frame, Update reads that counter and the Stage1Level and Stage2Level values. For the scene
 * chosen by scenename (1 to 4), it then shows or hides the overlay objects and sets the quote text
 * for the current step. nextbutformula adds one to the counter, so the next frame shows the next
 * step. Objects keep whatever active state the last matching step gave them, because a step with
 * no match touches nothing.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Update uses every reference field below without a null check, so each must be assigned before a
/// step that uses it runs.
/// </summary>
public class demo : MonoBehaviour {
	/// <summary>
	/// Update adds to this only while scenename is 1, and it is never reset here, so step 1's
	/// one-to-two-second window opens only once for this component.
	/// </summary>
	public float times;
	public Text quote1;
	/// <summary>
	/// Chooses which block of steps Update runs: 1, 2, 3 or 4. Any other value makes Update only
	/// read PlayerPrefs.
	/// </summary>
	public int scenename;
	public GameObject nextbut;
	public GameObject textbg;
	public GameObject joe1;
	public GameObject joe2;
	public GameObject blackscreen;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so before any progress is saved both
		// levels read as 0 and no level-gated step matches.
		int stage1Level = PlayerPrefs.GetInt ("Stage1Level");
		int stage2Level = PlayerPrefs.GetInt ("Stage2Level");

		// The shared dialogue step. With no saved value it is 0, which matches no step in any
		// scene, so no branch runs.
		int countdemo = PlayerPrefs.GetInt ("demo");
		if (scenename == 1) {
			
			times += Time.deltaTime;

			if (countdemo == 1) {
				// Step 1 applies only while times is between 1 and 2 seconds. A frame at 1.4 s
				// shows the first line, and after 2 s the objects stay active because nothing here
				// hides them.
				if (times > 1f && times < 2f) {
					blackscreen.gameObject.SetActive (true);
					joe1.gameObject.SetActive (true);
					textbg.gameObject.SetActive (true);
					nextbut.gameObject.SetActive (true);
					quote1.text = "Welcome to Amazing Masterchef My name is Joe Bastianich, I was born in New York City on Feb 09, 1981  \n ";
				}
			} else if (countdemo == 2) {
				// Step 2 swaps the first portrait for the second. Later steps only use joe2, so
				// joe1 stays hidden from here on.
				joe1.gameObject.SetActive (false);
				joe2.gameObject.SetActive (true);
				blackscreen.gameObject.SetActive (true);
				textbg.gameObject.SetActive (true);
				nextbut.gameObject.SetActive (true);
				quote1.text = "As My initial interest was towards eating & cooking so after my bachelors I joined an 5 star hotel as assistant chef \n ";

			} else if (countdemo == 3) {
				joe2.gameObject.SetActive (true);
				blackscreen.gameObject.SetActive (true);
				textbg.gameObject.SetActive (true);
				nextbut.gameObject.SetActive (true);
				quote1.text = " My dedication and hard work make me the chief chef of that Hotel \n ";
			} else if (countdemo == 4) {
				joe2.gameObject.SetActive (true);
				blackscreen.gameObject.SetActive (true);
				textbg.gameObject.SetActive (true);
				nextbut.gameObject.SetActive (true);
				quote1.text = "This was just a beginning of my success story  and  goes on until I become the owner of the hotel in which I was just a Chief Chef ";
			} else if (countdemo == 5) {
				joe2.gameObject.SetActive (true);
				blackscreen.gameObject.SetActive (true);
				textbg.gameObject.SetActive (true);
				nextbut.gameObject.SetActive (true);
				quote1.text = "Few of my greedy members of my hotel management team play with my trust & cheat me and leave me to a stage where I have to file bank-rupts";
			} else if (countdemo == 6) {
				joe2.gameObject.SetActive (true);
				blackscreen.gameObject.SetActive (true);
				textbg.gameObject.SetActive (true);
				nextbut.gameObject.SetActive (true);
				quote1.text = "But I never loses the hope  and again re-start my journey from my home";
			} else if (countdemo == 7) {
				// Step 7 hides the overlay in scene 1, and scene 2 uses the same step value to
				// show it again, since the counter persists in PlayerPrefs across scenes.
				joe2.gameObject.SetActive (false);
				blackscreen.gameObject.SetActive (false);
				textbg.gameObject.SetActive (false);
				nextbut.gameObject.SetActive (false);
			}
			}
		if (scenename == 2) {
			

			if (countdemo == 7) {
				blackscreen.gameObject.SetActive (true);
				joe2.gameObject.SetActive (true);
				textbg.gameObject.SetActive (true);
				nextbut.gameObject.SetActive (true);
				quote1.text = "For the journey I want to be my friend and help me to achieve my goal of re-obtaining my lost name & fame, However to do all that with courage and talent I also need finacial help ";
			}
			if (countdemo == 8) {
				blackscreen.gameObject.SetActive (true);
				joe2.gameObject.SetActive (true);
				textbg.gameObject.SetActive (true);
				nextbut.gameObject.SetActive (true);
				quote1.text = "Therefore I want to you please find some hidden items from each level you play and give me so I can sell it out make some money";
			}
			// Step 9 closes scene 2's dialogue, and scene 3 opens on step 9, the same hand-off as
			// step 7.
			if (countdemo == 9) {
				blackscreen.gameObject.SetActive (false);
				joe2.gameObject.SetActive (false);
				textbg.gameObject.SetActive (false);
				nextbut.gameObject.SetActive (false);
			}
			}
		if (scenename == 3) {

			if (countdemo == 9) {
				blackscreen.gameObject.SetActive (true);
				joe2.gameObject.SetActive (true);
				textbg.gameObject.SetActive (true);
				nextbut.gameObject.SetActive (true);
				quote1.text = "Thanks! for your help";
			}
			if (countdemo == 10) {
				blackscreen.gameObject.SetActive (true);
				joe2.gameObject.SetActive (true);
				textbg.gameObject.SetActive (true);
				nextbut.gameObject.SetActive (true);
				quote1.text = "You had collected and make enough money for me that i am now ready to arrange one of my Associate to place in my pervious hotel which is currently owned by the dishonest management";
			}
			if (countdemo == 11) {
				blackscreen.gameObject.SetActive (true);
				joe2.gameObject.SetActive (true);
				textbg.gameObject.SetActive (true);
				nextbut.gameObject.SetActive (true);
				quote1.text = "Now it's your task to collect the evidence of his curruption which he stored in the safe Please find out the key of that multi key safe";
			}
			// Step 12 hides the overlay here, but the Stage2Level 3 block below runs later in the
			// same frame and shows it again with its own line. The final state for step 12
			// therefore depends on that level.
			if (countdemo == 12) {
				blackscreen.gameObject.SetActive (false);
				joe2.gameObject.SetActive (false);
				textbg.gameObject.SetActive (false);
				nextbut.gameObject.SetActive (false);
			}
			// Only one of these Stage2Level blocks can run in a frame, because the level holds one
			// value. Each block shows a line at one step and hides the overlay at the next. For
			// example, with Stage2Level 6, step 13 shows the second-key line and step 14 hides it.
			if (stage2Level == 3) {
				if (countdemo == 12) {
					blackscreen.gameObject.SetActive (true);
					joe2.gameObject.SetActive (true);
					textbg.gameObject.SetActive (true);
					nextbut.gameObject.SetActive (true);
					quote1.text = "Nice you have find first key, we still need to find 2 more key";
				}
				if (countdemo == 13) {
					blackscreen.gameObject.SetActive (false);
					joe2.gameObject.SetActive (false);
					textbg.gameObject.SetActive (false);
					nextbut.gameObject.SetActive (false);
				}
                }

			if (stage2Level == 6) {
				if (countdemo == 13) {
					blackscreen.gameObject.SetActive (true);
					joe2.gameObject.SetActive (true);
					textbg.gameObject.SetActive (true);
					nextbut.gameObject.SetActive (true);
					quote1.text = "Great you have Second key, we still need to find 1 more key";
				}
				if (countdemo == 14) {
					blackscreen.gameObject.SetActive (false);
					joe2.gameObject.SetActive (false);
					textbg.gameObject.SetActive (false);
					nextbut.gameObject.SetActive (false);
				}
                }

			if (stage2Level == 8) {
				if (countdemo == 14) {
					blackscreen.gameObject.SetActive (true);
					joe2.gameObject.SetActive (true);
					textbg.gameObject.SetActive (true);
					nextbut.gameObject.SetActive (true);
					quote1.text = "Thanks for finding all 3 key i will check in his locker and will let you know what i want next from you";
				}
				if (countdemo == 15) {
					blackscreen.gameObject.SetActive (false);
					joe2.gameObject.SetActive (false);
					textbg.gameObject.SetActive (false);
					nextbut.gameObject.SetActive (false);
				}
				}

			if (stage2Level == 11) {
				if (countdemo == 15) {
					blackscreen.gameObject.SetActive (true);
					joe2.gameObject.SetActive (true);
					textbg.gameObject.SetActive (true);
					nextbut.gameObject.SetActive (true);
					quote1.text = "Oops, he is very clever he keep password please help me out to find out his password";
				}
				if (countdemo == 16) {
					blackscreen.gameObject.SetActive (false);
					joe2.gameObject.SetActive (false);
					textbg.gameObject.SetActive (false);
					nextbut.gameObject.SetActive (false);
				}
				

			}
			// These Stage1Level checks only replace the text and never toggle objects. The line is
			// therefore visible only if an earlier block, this frame or before, left the overlay
			// active. Because they run later in Update, they override text set above: with
			// Stage2Level 8 and Stage1Level 11 at step 14, this line replaces the three-keys line.
			if (stage1Level == 11 && countdemo == 14) {
				quote1.text = "I got to know that this is not enough proof so I need some more proof lie his pen, and his signature papers";
			}
			if (stage1Level == 13 && countdemo == 15) {
				quote1.text = "great you find his pen from which he usually sign his paper and I hope from this he sign on the file paper also.";
			}
			if (stage1Level == 15 && countdemo == 16) {
				quote1.text = "wonderfull you find his signature papers also, now I hope I will get my things back";
			}
			if (stage1Level == 17 && countdemo == 17) {
				quote1.text = "it is good news that I got my hotel  back, now I want my things back from jonathan sharp, he is running tv show and I will find if you can get there or no.";
			}
			if (stage1Level == 21 && countdemo == 18) {
				quote1.text = "great news, you just got work in tv show and you have to find all things from there and give that to me but this is 1 issue that you have to find item in dark, I hope you can do it.";
			}
			if (countdemo == 19) {
				blackscreen.gameObject.SetActive (false);
				joe2.gameObject.SetActive (false);
				textbg.gameObject.SetActive (false);
				nextbut.gameObject.SetActive (false);
			}
			}
		if (scenename == 4) {
			
			// Only this first step activates the overlay in scene 4. The later steps set text
			// alone and rely on it still being active. Each step also needs an exact Stage1Level,
			// so step 15 shows its line only when Stage1Level is 6.
			if (stage1Level == 4 && countdemo == 14) {
				blackscreen.gameObject.SetActive (true);
				joe2.gameObject.SetActive (true);
				textbg.gameObject.SetActive (true);
				nextbut.gameObject.SetActive (true);
				quote1.text = "I think you should find more things because right now this all things are not much useful for me, I want to proof that he just cheat me so find some proof.";
			}
			if (stage1Level == 6 && countdemo == 15) {
				quote1.text = "hey I got to know that there is some papers which is show us best way for what we should find.";
				
			}
			if (stage1Level == 8 && countdemo == 16) {
				quote1.text = "thanks for finding this papers, I will check this paper and will let you know what you have to do till that you find other items.";
				
			}
			if (stage1Level == 10 && countdemo == 17) {
				quote1.text = "ok friend so I have check this paper and got to know that we need agreement paper between tv owner and cooker";
				
			}
			if (stage1Level == 13 && countdemo == 18) {
				quote1.text = "yes this is the paper for what I was looking for, I will let you know more what I will need";
				
			}
			if (stage1Level == 15 && countdemo == 19) {
				quote1.text = "hey , now I need wallet of the tv show owner.";
				
			}
			if (stage1Level == 18 && countdemo == 20) {
				quote1.text = "nice you done a good job but this is not the wallet for what I was looking this is some one else wallet.";
				
			}
			if (stage1Level == 20 && countdemo == 21) {
				quote1.text = "great you done a good job,  now we are very close and I hope we will get this owner ship back again.";
				
			}
			if (stage1Level == 23 && countdemo == 22) {
				quote1.text = "I need some files again which will contain and it is not easy to find it but I know that you will find that soon";
				
			}
			if (stage1Level == 25 && countdemo == 23) {
				quote1.text = "you should find file fast because we don’t have much time, masterchef is starting soon.";
				
			}
			if (stage1Level == 28 && countdemo == 24) {
				quote1.text = "great you find that file, I will get back to you soon with some great news.";
				
			}
			if (stage1Level == 30 && countdemo == 25) {
				quote1.text = "I got 2 great news, first is that I got my ownership back and masterchef is starting soon so great ready for that.";
				
			}
			if (stage1Level == 31 && countdemo == 26) {
				quote1.text = "are you ready for masterchef. I am taking to you in masterchef but now I will not help you because I am judge in that, after everyone will go you have to find item in masterchef to earn more.";
				
			}
			// Step 27 ends scene 4's dialogue with no level condition.
			if (countdemo == 27) {
				blackscreen.gameObject.SetActive (false);
				joe2.gameObject.SetActive (false);
				textbg.gameObject.SetActive (false);
				nextbut.gameObject.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Advances the dialogue by one step. A missing key reads as 0, so the first call stores 1. It
	/// does not touch the UI; the next Update applies the new step. There is no upper bound, so
	/// steps past the last handled value match nothing.
	/// </summary>
	public void nextbutformula()
	{
		PlayerPrefs.SetInt ("demo", PlayerPrefs.GetInt ("demo") + 1);
	}
}
