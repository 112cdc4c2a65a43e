/*
 * Wraps an ActiveX control, chosen by its class id, in a Windows Forms host and stores its typed
 * interface once the host creates the control.
 */
namespace AxDralaTec
{


    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{68c2e369-3f84-4d7e-8fe7-39e0812289e0}")]
    public class AxSuperNetObjectsControl : System.Windows.Forms.AxHost
    {
        private DralaTec.ISuperNetObjectsControl ocx;

        public AxSuperNetObjectsControl()
            : base("68c2e369-3f84-4d7e-8fe7-39e0812289e0")
        {
        }

        protected override void AttachInterfaces()
        {
            try {
                // If GetOcx or the cast throws, the exception is swallowed and ocx keeps its prior
                // value, null at first.
                this.ocx = ((DralaTec.ISuperNetObjectsControl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
}
