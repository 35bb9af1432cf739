namespace AlveVan
{
	/// <summary>
	/// Hands a "radiant tip" to whoever shows it (MainProgramForm.ShowOverlay).
	/// </summary>
	public delegate void ShowRadiantTips(string tip);
}
