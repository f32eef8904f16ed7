// Stand-in for the MSComCtl2 Animation ActiveX control (AxMSComCtl2.AxAnimation). ActiveX does
// not run under Mono (AxHost throws), so this is a plain control with the members the code calls:
// Open, Play and Stop do nothing; the clip itself is not shown.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxMSComCtl2
{
    public class AxAnimation : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public void Open(string fileName) { }
        public void Play() { }
        public void Stop() { }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
