/*
 * Tracks which unlock sub-page is showing (Initial, FB or IAP) as set by FBPage and IAPPage. On
 * start it resets to Initial and tells the back button it is on the unlock stage screen.
 */
using UnityEngine;

public class UnlockLevelsState : MonoBehaviour {

	public UnlockState unlockState;

	public BackButton backBtn;

	public Animator tempAnimator;



	// Use this for initialization
	void Start ()
	{
		unlockState = UnlockState.Initial;
		backBtn.gameScene =BackButton.GameScene.UnlockStage;
	}

	public void FBPage(){
		unlockState=UnlockState.FB;
	}

	public void IAPPage(){
		unlockState=UnlockState.IAP;
	}

	/// <summary>
	/// From IAP or FB this returns to Initial and fires the matching back animation trigger; from
	/// Initial it does nothing. InitialState behaves the same way.
	/// </summary>
	public void Backtopaypage()
	{
		if(unlockState==UnlockState.IAP)
		{
			unlockState=UnlockState.Initial;
			tempAnimator.SetTrigger("IAPBack");
			
		}
		else if(unlockState==UnlockState.FB)
		{
			unlockState=UnlockState.Initial;
			tempAnimator.SetTrigger("FBBack");			
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
	public void InitialState(){
		if(unlockState==UnlockState.IAP)
		{
			unlockState=UnlockState.Initial;
			tempAnimator.SetTrigger("IAPBack");
			
		}
		else if(unlockState==UnlockState.FB)
		{
			unlockState=UnlockState.Initial;
			tempAnimator.SetTrigger("FBBack");			
		}
	}

	public enum UnlockState
	{
		Initial=0,FB=1,IAP=2
	}
}
