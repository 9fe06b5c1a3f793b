namespace Obsalin;

public class AppSettings
{
	public string PhoneFormat { get; set; }

	public string FilterPhoneInitial { get; set; }

	public string Username { get; set; }

	public string Password { get; set; }

	public bool IsSaveOnlyHasPhone { get; set; }

	public int IntervalListMin { get; set; }

	public int IntervalListMax { get; set; }

	public int IntervalNextPageMin { get; set; }

	public int IntervalNextPageMax { get; set; }

	public int IntervalDetailMin { get; set; }

	public int IntervalDetailMax { get; set; }

	public string FilterUrls { get; set; }

	public AppSettings()
	{
		Username = "";
		Password = "";
		PhoneFormat = global::Module1.SERT(k.ke2e78561fb8c7d1f16e8b05b3ba897eb(), 618157189);
		FilterPhoneInitial = global::Module1.SERT(k.k7933c9cd3b096603796090202813ef16(), 942209796);
		IsSaveOnlyHasPhone = false;
		IntervalListMin = 1;
		IntervalListMax = 5;
		IntervalNextPageMin = 1;
		IntervalNextPageMax = 5;
		IntervalDetailMin = 1;
		IntervalDetailMax = 5;
		FilterUrls = global::Module1.SERT(k.k439dc5f03497563eac9b257c9dc07e8e(), 721575367);
	}
}
