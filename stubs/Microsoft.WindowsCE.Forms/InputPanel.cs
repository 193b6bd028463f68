// Stand-in for the Windows CE soft keyboard (Microsoft.WindowsCE.Forms.InputPanel).
// The desktop has no soft keyboard: Enabled only keeps the state that Form1 sets.

using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled { get; set; }
    }
}
