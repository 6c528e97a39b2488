namespace SA.Android.App.Licensing
{
	/// <summary>
	/// More details about responces can be found in
	/// https://developer.android.com/reference/com/google/android/vending/licensing/Policy.html
	/// </summary>
	public enum AN_LicenseRequestResult 	{
		/// <summary>
		/// Results of a licence check: the first three are verdicts on the licence, and the rest
		/// are errors raised when the check itself could not be made.
		/// </summary>
		RESULT_LICENSED,
		RESULT_RETRY,
		RESULT_NOT_LICENSED,
		ERROR_CHECK_IN_PROGRESS,
		ERROR_INVALID_PACKAGE_NAME,
		ERROR_INVALID_PUBLIC_KEY,
		ERROR_MISSING_PERMISSION,
		ERROR_NON_MATCHING_UID,
		ERROR_NOT_MARKET_MANAGED,
		ERROR_UNKNOWN
	}


}
