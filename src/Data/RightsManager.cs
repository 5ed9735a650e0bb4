using System.Linq;

namespace Gartetix.GartetixX.Data
{
	/// <summary>The current user's session and rights.</summary>
	public static partial class RightsManager
	{
		public static CurrentUserEnvironment UserEnvironment { get; private set; } = new CurrentUserEnvironment();

		public static bool IsHostingUser => UserEnvironment.IsHostingUser;

		/// <summary>Logs in the named active user, or the first default admin when no name is given.</summary>
		public static bool Login(Entities aContext, string aUserName)
		{
			var lUser = string.IsNullOrEmpty(aUserName)
				? aContext.Users.Where(s => s.IsDefault && s.IsActive && !s.IsDeleted).OrderBy(s => s.UserID).FirstOrDefault()
				: aContext.Users.FirstOrDefault(s => s.UserName == aUserName && s.IsActive && !s.IsDeleted);
			UserEnvironment = new CurrentUserEnvironment { CurrentUser = lUser };
			return lUser != null;
		}
	}
}
