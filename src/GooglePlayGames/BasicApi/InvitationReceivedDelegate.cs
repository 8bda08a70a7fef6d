using System;
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Delegate that is called in response to receiving an
	/// invitation (automatch request).
	/// </summary>
	public delegate void InvitationReceivedDelegate(Invitation invitation,
	                                                bool shouldAutoAccept);
}
