/// <summary>
/// Share targets: the native share sheet or one of three social services.
/// </summary>
public enum ShareType
{
	Native = 0,
	Facebook = 1,
	Twitter = 2,
	Whatsapp = 3
}
