using System.Collections.Generic;
using System.Linq;
using Gartetix.GartetixX.Data;

namespace Gartetix.GartetixX.Controls
{
	/// <summary>A row of an address grid: a company or one of its employees, with a check and a visibility flag.</summary>
	public class GridItemAddress
	{
		public bool Check { get; set; }
		public bool BindingIsVisible { get; set; } = true;
		public TaskEntityType WatchEntityType { get; set; }
		public int EntityID { get; set; }
		/// <summary>The Company or Employee of the row.</summary>
		public object Entity { get; set; }
		public string Short { get; set; }
		public string Long { get; set; }

		public string WatchItemShort => Short;
		public string WatchItemLong => Long;

		/// <summary>Short and long name; an employee's indented under its company.</summary>
		public string Name => (WatchEntityType == TaskEntityType.Employee ? "    " : string.Empty) + (string.IsNullOrEmpty(Long) ? Short : $"{Short} - {Long}");

		/// <summary>The companies not deleted, each followed by its employees not deleted, by short name.</summary>
		public static List<GridItemAddress> GetInvolvedCompaniesAndEmployees(Entities aContext)
		{
			var lEmployees = aContext.Employees.Where(s => !s.IsDeleted).OrderBy(s => s.EmployeeShort).ToList().ToLookup(s => s.CompanyID);
			var lResult = new List<GridItemAddress>();
			foreach (var lCompany in aContext.Companies.Where(s => !s.IsDeleted).OrderBy(s => s.CompanyShort).ToList())
			{
				lResult.Add(new GridItemAddress { WatchEntityType = TaskEntityType.Company, EntityID = lCompany.CompanyID, Entity = lCompany, Short = lCompany.CompanyShort ?? string.Empty, Long = lCompany.CompanyLong ?? string.Empty });
				lResult.AddRange(lEmployees[lCompany.CompanyID].Select(s => new GridItemAddress { WatchEntityType = TaskEntityType.Employee, EntityID = s.EmployeeID, Entity = s, Short = s.EmployeeShort ?? string.Empty, Long = s.EmployeeLong ?? string.Empty }));
			}
			return lResult;
		}
	}
}
