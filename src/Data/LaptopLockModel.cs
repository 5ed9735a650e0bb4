using System;
using System.Collections.Generic;
using System.Linq;

namespace Gartetix.GartetixX.Data
{
	/// <summary>One laptop check-out: the locks that share a Guid, with the short names of what they lock.</summary>
	public class LaptopLockModel
	{
		public Guid CheckOutGuid { get; set; }
		public DateTime CheckOutDate { get; set; }
		public User CheckOutUser { get; set; }
		public string CheckOutOnDevice { get; set; }
		public List<string> CheckOutData_ProjectNames { get; } = new List<string>();
		public List<string> CheckOutData_FolderNames { get; } = new List<string>();
		public List<string> CheckOutData_CollectionNames { get; } = new List<string>();

		public string CheckOutBy => CheckOutUser?.UserName;

		/// <summary>The checked-out projects, folders and collections, one a line.</summary>
		public string CheckOutDataAsString => string.Join(Environment.NewLine, CheckOutData_ProjectNames.Concat(CheckOutData_FolderNames).Concat(CheckOutData_CollectionNames));
	}
}
