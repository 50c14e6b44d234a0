// Stand-in for the program's hidden-string tables: each call returns the number it was given, as text (nothing is decoded).
public class xEfx7To5IFZpPWkBhB
{
    public static readonly xEfx7To5IFZpPWkBhB YXQtV9jHTKLCdDDLCE = new xEfx7To5IFZpPWkBhB();
    public string d5FgyTfAel(int n) => n.ToString();
}

public static class _v
{
    public static string d(string n) => n;
}

public static class StringTable
{
    public static string Get(int n) => n.ToString();
}
