/// <summary>
/// Whether an app request is still pending or has been deleted.
/// </summary>
public enum FBAppRequestState 
	{
		Pending,
		Deleted,
	};
