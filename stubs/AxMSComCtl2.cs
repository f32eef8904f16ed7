// Stand-in for the MSComCtl2 Animation ActiveX control (AxMSComCtl2.AxAnimation). ActiveX does
// not run under Mono (AxHost throws), so this is a plain control with the members the code calls:
// Open remembers the clip, Play and Stop switch its playing state; the clip itself is not shown.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxMSComCtl2
{
    public class AxAnimation : Control, ISupportInitialize
    {
        public string FileName { get; private set; }
        public bool IsPlaying { get; private set; }
        public AxHost.State OcxState { get; set; }

        public void Open(string fileName) { FileName = fileName; }
        public void Play() { IsPlaying = true; }
        public void Stop() { IsPlaying = false; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
