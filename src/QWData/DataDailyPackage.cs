/*
 * Daily-package data module that adds nothing to DataModule.
 */
using ValbeRo;
using LanvoVex;

namespace QWData
{
    public class DataDailyPackage : DataModule<DataDailyPackage>
	{
	}
}
