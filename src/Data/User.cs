/*
 * Holds a user's key, names and the flags that queries combine to pick active, non-deleted,
 * non-group users.
 */
namespace Gartetix.GartetixX.Data
{
	public partial class User
	{
		public int UserID { get; set; }
		public string UserName { get; set; }
		public string FullName { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsActive { get; set; }
		public bool IsGroup { get; set; }
		public bool IsDefault { get; set; }
		public bool IsSystemUser { get; set; }
	}
}
