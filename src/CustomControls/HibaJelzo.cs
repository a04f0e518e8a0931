using System.Collections.Generic;
using System.Windows.Forms;

namespace Ber.CustomControls
{
    /// <summary>
    /// The error provider of the forms, which also remembers each control's error: Mono's
    /// ErrorProvider.GetError adds an error window to a control it has not seen yet.
    /// </summary>
    public class HibaJelzo : ErrorProvider
    {
        private readonly Dictionary<Control, string> hibak = new Dictionary<Control, string>();

        public new void SetError(Control kontrol, string hiba)
        {
            hibak[kontrol] = hiba ?? "";
            base.SetError(kontrol, hiba);
        }

        public new string GetError(Control kontrol)
        {
            return hibak.TryGetValue(kontrol, out string hiba) ? hiba : "";
        }
    }
}
