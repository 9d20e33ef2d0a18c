/*
 * Plain data holders: one for a player's nick, coin count and seat, one for the item ids worn by a
 * uin.
 */
using ValbeRo;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FishStructs
{
    public class PlayerInfo
    {
        public string nick;
        public UInt32 coin;
        public byte seatId;
    }

    public class PlayerWearedItems
    {
        public UInt32 uin;
        public List<UInt32> itemList = new List<UInt32>();
    }
}
