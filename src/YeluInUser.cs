namespace Obsalin;

public class YeluInUser
{
	public YeluInUserData? data { get; set; }
}
