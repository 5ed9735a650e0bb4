using System;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Message;

namespace Gartetix.GartetixX.Data
{
	/// <summary>
	/// Clears the database of what nobody can reach any more: first the orphans (rows whose parent row is missing or
	/// marked deleted are marked deleted too), then every row marked deleted is removed. Each table takes one line of
	/// the lists below.
	/// </summary>
	public static partial class XControllerCleanDatabase
	{
		/// <summary>(child table, its parent key, parent table, the parent's key), parents before their children.</summary>
		private static readonly Tuple<string, string, string, string>[] _parentKeys =
		{
			Tuple.Create("Folders", "ProjectID", "Projects", "ProjectID"),
			Tuple.Create("ReportCollections", "FolderID", "Folders", "FolderID"),
			Tuple.Create("Employees", "CompanyID", "Companies", "CompanyID"),
			Tuple.Create("CompanyProjectDatas", "CompanyID", "Companies", "CompanyID"),
			Tuple.Create("CompanyProjectDatas", "ProjectID", "Projects", "ProjectID"),
		};

		/// <summary>Tables whose rows carry IsDeleted, in the order their rows are removed: children before their parents.</summary>
		private static readonly string[] _deletableTables =
		{
			"ReportCollections",
			"Folders",
			"CompanyProjectDatas",
			"Projects",
			"Employees",
			"Companies",
		};

		/// <summary>The rows of a deleted report collection that carry no IsDeleted, removed before it: items, reports, settings.</summary>
		private static readonly string[] _collectionRows =
		{
			"DELETE FROM ReportItems WHERE ReportID IN (SELECT ReportID FROM Reports WHERE ReportCollectionID IN (SELECT ReportCollectionID FROM ReportCollections WHERE IsDeleted = 1));",
			"DELETE FROM Reports WHERE ReportCollectionID IN (SELECT ReportCollectionID FROM ReportCollections WHERE IsDeleted = 1);",
			"DELETE FROM ReportCollectionSettings WHERE ReportCollectionSettingID IN (SELECT ReportCollectionID FROM ReportCollections WHERE IsDeleted = 1);",
		};

		/// <summary>The progress steps of RemoveAllDeletedData: one a table.</summary>
		public static int RemoveAllDeletedData_FirstHalfSteps => _deletableTables.Length;

		/// <summary>Marks the orphans deleted on SQL Server.</summary>
		public static bool DeleteOrphans(CurrentUserEnvironment aEnvironment, bool aShowProgress, Entities aContext)
		{
			return DeleteOrphans(aEnvironment, aShowProgress, aContext,
				"UPDATE c SET c.IsDeleted = 1 FROM {0} c LEFT JOIN {2} p ON p.{3} = c.{1} WHERE c.IsDeleted = 0 AND (p.{3} IS NULL OR p.IsDeleted = 1);");
		}

		/// <summary>Marks the orphans deleted on SQL Server Compact, which updates no joins.</summary>
		public static bool DeleteOrphans_SQLCE(CurrentUserEnvironment aEnvironment, bool aShowProgress, Entities aContext)
		{
			return DeleteOrphans(aEnvironment, aShowProgress, aContext,
				"UPDATE {0} SET IsDeleted = 1 WHERE IsDeleted = 0 AND ({1} NOT IN (SELECT {3} FROM {2}) OR {1} IN (SELECT {3} FROM {2} WHERE IsDeleted = 1));");
		}

		private static bool DeleteOrphans(CurrentUserEnvironment aEnvironment, bool aShowProgress, Entities aContext, string aSql)
		{
			try
			{
				foreach (var lRelation in _parentKeys)
				{
					var lCount = aContext.Database.ExecuteSqlCommand(string.Format(aSql, lRelation.Item1, lRelation.Item2, lRelation.Item3, lRelation.Item4));
					aEnvironment.Log(ErrorLogLevel.Information, "XControllerCleanDatabase.DeleteOrphans", $"{lCount} orphans in {lRelation.Item1} marked deleted.");
					if (aShowProgress)
						MessageProgress.Step();
				}
				return true;
			}
			catch (Exception aException)
			{
				aEnvironment.Log(ErrorLogLevel.Error, "XControllerCleanDatabase.DeleteOrphans", "Could not delete the orphans.", aException);
				return false;
			}
		}

		/// <summary>Removes every row marked deleted, all or nothing. False (and logged) when that fails.</summary>
		public static bool RemoveAllDeletedData(CurrentUserEnvironment aEnvironment, bool aShowProgress)
		{
			try
			{
				using (var lContext = CurrentState.GetDefaultEntities(false))
				using (var lTransaction = lContext.Database.BeginTransaction())
				{
					foreach (var lSql in _collectionRows)
					{
						var lCount = lContext.Database.ExecuteSqlCommand(lSql);
						aEnvironment.Log(ErrorLogLevel.Information, "XControllerCleanDatabase.RemoveAllDeletedData", $"{lCount} rows of deleted report collections removed: {lSql}");
					}
					foreach (var lTable in _deletableTables)
					{
						var lCount = lContext.Database.ExecuteSqlCommand($"DELETE FROM {lTable} WHERE IsDeleted = 1;");
						aEnvironment.Log(ErrorLogLevel.Information, "XControllerCleanDatabase.RemoveAllDeletedData", $"{lCount} deleted rows removed from {lTable}.");
						if (aShowProgress)
							MessageProgress.Step();
					}
					lTransaction.Commit();
				}
				return true;
			}
			catch (Exception aException)
			{
				aEnvironment.Log(ErrorLogLevel.Error, "XControllerCleanDatabase.RemoveAllDeletedData", "Could not remove the deleted data.", aException);
				return false;
			}
		}
	}
}
