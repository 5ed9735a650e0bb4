using System.Collections.Generic;

namespace Gartetix.GartetixX.Data
{
	/// <summary>A company of the central address book.</summary>
	public class Company
	{
		public int CompanyID { get; set; }
		public string CompanyShort { get; set; }
		public string CompanyLong { get; set; }
		public bool IsDeleted { get; set; }
		public virtual ICollection<Employee> Employees { get; set; } = new List<Employee>();
	}

	/// <summary>A contact person of a company.</summary>
	public class Employee
	{
		public int EmployeeID { get; set; }
		public int CompanyID { get; set; }
		public virtual Company Company { get; set; }
		public string EmployeeShort { get; set; }
		public string EmployeeLong { get; set; }
		public bool IsDeleted { get; set; }
	}

	/// <summary>A company in a project's address book, with the names the project keeps for it.</summary>
	public class CompanyProjectData
	{
		public int CompanyProjectDataID { get; set; }
		public int ProjectID { get; set; }
		public virtual Project Project { get; set; }
		public int CompanyID { get; set; }
		public virtual Company Company { get; set; }
		public string CompanyShort { get; set; }
		public string CompanyLong { get; set; }
		public bool IsDeleted { get; set; }
	}
}
