using System.Windows.Forms;

namespace Main
{
    // The back-office setting and master editors.
    partial class objmain
    {
        public void ShowConfig(Form owner) { }
        public void ShowTaxCodeMaster() { }
        public void ShowTaxStructureMaster(string module) { }
        public void showOnlineMaster(string flag) { }
        public void showSettlementMaster() { }
        public void showGeography() { }
        public void showUnitofMeasurement() { }
    }
}
