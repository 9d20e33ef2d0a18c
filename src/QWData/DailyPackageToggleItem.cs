/*
 * Plain data holder for one daily-package toggle: recharge id, label, tips type, selection flag
 * and group.
 */
using UnityEngine;
using UnityEngine.UI;
using LanvoVex;
using ValbeRo;

namespace QWData
{
    public class DailyPackageToggleItem
    {
        public int rechargeId;
        public string toggleName;
        public uint tipsType;
        public bool isSelected = false;

        public ToggleGroup toggleGroup;
    }
}
