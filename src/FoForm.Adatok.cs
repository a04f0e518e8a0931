namespace Ber
{
    public partial class FoForm
    {
        /// <summary>Opens a DOS takeover form; afterwards the company list shows the new company.</summary>
        private void DosAtvetel(OsForm atvetelForm)
        {
            using (atvetelForm)
                atvetelForm.ShowDialog(this);
            VallalatokBetoltese();
        }
    }
}
