namespace Gartetix.GartetixX.Data.UnsavedChanges
{
	/// <summary>Changes to a user that XControllerSave.SaveUser writes: only the members that were set.</summary>
	public partial class UnsavedChanges_User
	{
		private bool? _offlineModeAvailable;

		/// <summary>Null is a value of its own (the user follows the mobile-mode default), so setting it is recorded.</summary>
		public bool? OfflineModeAvailable
		{
			get => _offlineModeAvailable;
			set
			{
				_offlineModeAvailable = value;
				OfflineModeAvailableSet = true;
			}
		}

		public bool OfflineModeAvailableSet { get; private set; }
	}
}
