namespace Gartetix.GartetixX.Data
{
	public enum TaskEntityType
	{
		Undefined,
		Company,
		Project,
		Employee,
		Task,
		Discipline,
		Zone
	}

	public enum TaskWatchType
	{
		Undefined,
		CompanyUserIsContent,
		ProjectUserIsContent,
		EmployeeUserIsContent,
		TaskUserIsContent,
		TaskTypeUserIsContent,
		TaskAssociationUserIsContent
	}

	/// <summary>
	/// Something a user watches. With EntityIsUser the user is the content of the entity: the owner
	/// of the company (CompanyID) or employee (EmployeeID) the watch type names.
	/// </summary>
	public class TaskWatchItem
	{
		public int TaskWatchItemID { get; set; }
		public int UserID { get; set; }
		public virtual User User { get; set; }
		public TaskWatchType WatchType { get; set; }
		public bool EntityIsUser { get; set; }
		public int? CompanyID { get; set; }
		public int? EmployeeID { get; set; }
	}
}
