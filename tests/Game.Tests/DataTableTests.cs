using System.ComponentModel;
using LanvoVex;
using ValbeRo;
using Xunit;

[Collection("Program")]
public class DataTableTests
{
    // tDictAgreement declares no key enum of its own; its key column is the property ID.
    private enum AgreementColumn
    {
        [Description("ID")]
        ID = 0,
    }

    [Fact]
    public void AgreementTableLoadsFromItsJsonFileAndGivesBackARowByItsKey()
    {
        // The table the Update scene's agreement window reads (Assets/Resources/Json/tDictAgreement.json).
        tDictAgreement row = ManagerBase<DictManager, IDictManager>.instance.getConfigById<tDictAgreement>(AgreementColumn.ID, 2u);

        Assert.NotNull(row);
        Assert.Equal(2, row.ID);
        Assert.Equal("Coins and items have no cash value and cannot be exchanged for money.", row.Note);
        Assert.Null(ManagerBase<DictManager, IDictManager>.instance.getConfigById<tDictAgreement>(AgreementColumn.ID, 99u));
    }
}
