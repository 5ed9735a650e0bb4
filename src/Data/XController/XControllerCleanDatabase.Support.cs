using System;
using System.Linq;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Message;

namespace Gartetix.GartetixX.Data
{
	public static partial class XControllerCleanDatabase
	{
		/// <summary>
		/// Merges the project's address book rows that name one company more than once: the oldest row keeps its
		/// names, taking the names it lacks from the others, which are removed. With aShowProgress each merged company
		/// moves the shown MessageProgress on.
		/// </summary>
		public static bool MergeCompanyProjectDataDuplicates(CurrentUserEnvironment aEnvironment, int aProjectId, bool aShowProgress)
		{
			try
			{
				using (var lContext = CurrentState.GetDefaultEntities())
				{
					var lDuplicates = lContext.CompanyProjectDatas.Where(s => s.ProjectID == aProjectId && !s.IsDeleted).OrderBy(s => s.CompanyProjectDataID).ToList()
						.GroupBy(s => s.CompanyID).Where(s => s.Count() > 1).ToList();
					foreach (var lGroup in lDuplicates)
					{
						var lKept = lGroup.First();
						foreach (var lOther in lGroup.Skip(1))
						{
							lKept.CompanyShort = string.IsNullOrEmpty(lKept.CompanyShort) ? lOther.CompanyShort : lKept.CompanyShort;
							lKept.CompanyLong = string.IsNullOrEmpty(lKept.CompanyLong) ? lOther.CompanyLong : lKept.CompanyLong;
							lContext.CompanyProjectDatas.Remove(lOther);
						}
						if (aShowProgress)
							MessageProgress.Step();
					}
					lContext.SaveChanges();
					WorkLogger.Instance.Log(aEnvironment, lContext, WorkLogModule.AdminTools, WorkLogMethod.Delete, $"MergeCompanyProjectDataDuplicates: {lDuplicates.Count} companies merged in project {aProjectId}");
				}
				return true;
			}
			catch (Exception lExc)
			{
				aEnvironment.Log(ErrorLogLevel.Error, typeof(XControllerCleanDatabase).Name, $"Could not merge the company duplicates of project {aProjectId}.", lExc);
				return false;
			}
		}
	}
}
