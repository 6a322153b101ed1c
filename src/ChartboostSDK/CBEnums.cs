namespace ChartboostSDK
{
	//Added to manage the display of the status bar on iOS 7 and higher
	public enum CBStatusBarBehavior
	{
		Ignore		    = 0,	//Will not attempt to change the display of the status bar
		RespectButtons	= 1,    //Will change the status bar unless the Ad is displayed while the user has the status
								//button disabled.
		Respect			= 2		//Will attempt to disable the status bar, this is not recomended by Apple.
	}
	
	public enum CBClickError
	{
		/// <summary>
		/// Declared without values, running from UriInvalid at 0 to Internal at 3.
		/// </summary>
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}

	public enum CBLevelType
	{
		/// <summary>
		/// Values start at 1, so default(CBLevelType), which is 0, matches no named member.
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA          = 2,
		CHARACTER_LEVEL       = 3,
		OTHER_SEQUENTIAL      = 4,
		OTHER_NONSEQUENTIAL   = 5,
	}
}
