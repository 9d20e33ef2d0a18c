/*
 * Describes a currency by type and checks whether the user's balance covers a cost. Both factory
 * methods and the uint constructor funnel into the enum constructor, which sets the atlas and then
 * lets onType fill in the name and icon sprite. isEnough reads the live balance from the DataUser
 * module, not from a Currency instance.
 */
using UnityEngine;
using ValbeRo;

public partial class Currency
{
    public enum CurrencyType
    {
        Unknown = 0,
        Diamond = 1,
        Coin = 2,
        Ticket = 3,
        Trumpet = 4,
    }

    public static Currency getCurrency(uint type)
    {
        Currency c = new Currency(type);
        return c;
    }

    public static Currency getCurrency(CurrencyType type)
    {
        Currency c = new Currency(type);
        return c;
    }

    /// <summary>
    /// Picks the balance field for the type, casts it to int and compares it with count. For
    /// example, a coin balance of 3 against a count of 5 gives false. Unknown or undefined types
    /// count as a balance of 0, so only a count of 0 passes.
    /// </summary>
    public static bool isEnough(CurrencyType type, uint count)
    {
        int c = 0;
        switch (type)
        {
            case CurrencyType.Ticket:
                {
                    c = (int)QWData.DataModule<QWData.DataUser>.instance.lottery;
                }
                break;
            case CurrencyType.Diamond:
                {
                    c = (int)QWData.DataModule<QWData.DataUser>.instance.diamond;
                }
                break;
            case CurrencyType.Trumpet:
                {
                    c = (int)QWData.DataModule<QWData.DataUser>.instance.trumpetCount;
                }
                break;
            case CurrencyType.Coin:
                {
                    c = (int)QWData.DataModule<QWData.DataUser>.instance.coin;
                }
                break;
            default:
                {
                    c = 0;
                }
                break;
        }
        return count <= c;
    }
  
    public CurrencyType type;
    public string name;
    public string resImage;
    public string atlas;

    /// <summary>
    /// The raw value is cast straight to the enum, so numbers outside 1 to 4 reach onType's default
    /// case and leave name and resImage null.
    /// </summary>
    public Currency(uint type) : this((CurrencyType)type)
    {
    }

    /// <summary>
    /// The currency icons all sit in the Common2 atlas.
    /// </summary>
    public Currency(CurrencyType type)
    {
        this.type = type;
        atlas = "Atlas/Common/Common2";
        onType(type);
    }

    private void onType(CurrencyType enumType)
    {
        switch (enumType)
        {
            case CurrencyType.Diamond:
                {
                    name = ValbeRo.LanguageManager.getValue(122009);
                    resImage = "Icon_Diamonds";
                }
                break;
            case CurrencyType.Coin:
                {
                    name = ValbeRo.LanguageManager.getValue(122008);
                    resImage = "Icon_Gold";
                }
                break;
            case CurrencyType.Ticket:
                {
                    name = ValbeRo.LanguageManager.getValue(130045);
                    resImage = "Icon_Lottery";
                }
                break;
            case CurrencyType.Trumpet:
                {
                    // Trumpet alone gets a fixed name instead of a language key, and it has no
                    // icon sprite.
                    name = "喇叭";
                    resImage = "";
                }
                break;
            default:
                break;

        }
    }


}
