/*
 * Holds an HttpResult together with an error message string.
 */
namespace QWData
{
    public class MysteryShopResult
    {
        public ValbeRo.HttpResult HttpResult { get; set; }

        public string ErrorMsg { get; set; }
    }
}
