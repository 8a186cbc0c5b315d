namespace Departamentos
{
    /// <summary>
    /// The checks the screens make before saving.
    /// </summary>
    class ClassError
    {
        /// <summary>
        /// True when the text is blank.
        /// </summary>
        public bool Vacio(string Texto)
        {
            return Texto.Trim().Length == 0;
        }
        /// <summary>
        /// True when nothing is chosen in the combo.
        /// </summary>
        public bool ValidaCombo(int SelectedIndex)
        {
            return SelectedIndex < 0;
        }
    }
}
