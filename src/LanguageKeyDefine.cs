/// <summary>
/// Language key ids for common dialog buttons. OK and Confirm share the same key, 150236.
/// </summary>
public class LanguageKeyDefine
{
    public static readonly int OK = 150236;
    public static readonly int Cancel = 121097;
    public static readonly int Confirm = 150236;
    public static readonly int Yes = 17101300;
    public static readonly int No = 17101301;
    public static readonly int GoHall = 130037;
    public static readonly int Exit = 130445;
}
