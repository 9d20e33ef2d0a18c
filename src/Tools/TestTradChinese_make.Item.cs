/*
 * Private nested record in TestTradChinese_make pairing an integer id with two string values.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Tools
{
    public partial class TestTradChinese_make
    {
        private class CItem
        {
            public int id;
            public string value1;
            public string value2;
        }
    }
}
