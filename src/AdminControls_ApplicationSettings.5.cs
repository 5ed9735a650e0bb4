namespace Gartetix.GartetixX.AdminTools
{
    public partial class AdminControls_ApplicationSettings : DevExpress.XtraEditors.XtraUserControl
    {
    }
}
