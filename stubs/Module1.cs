/*
 * Stand-in for the string-hiding runtime that AppSettings calls. The hidden strings are not in the
 * project and are not decoded: k's members give an empty string and SERT hands its text back as it is.
 */
public static class Module1
{
    public static string SERT(string text, int seed) => text;
}

public static class k
{
    public static string ke2e78561fb8c7d1f16e8b05b3ba897eb() => "";
    public static string k7933c9cd3b096603796090202813ef16() => "";
    public static string k439dc5f03497563eac9b257c9dc07e8e() => "";
}
