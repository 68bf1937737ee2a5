namespace CommonData
{
	/// <summary>
	/// The modules of the program that call the data layer
	/// </summary>
	public enum ProgramType
	{
		PELRETIX,
		MU_Static_Calculator
	}
}
