// Stand-in for the card game's own types, which are not to be had here. CardInfo keeps the game's
// field names where PixelPort uses them (name, metaCategories, gemsCost) and plain fields for what
// the other stand-ins set. Enum numbers that PixelPort casts keep the game's meaning.
using System.Collections.Generic;
using UnityEngine;

namespace DiskCardGame
{
    public class CardInfo
    {
        public string name;
        public string displayedName;
        public string description;
        public int baseAttack;
        public int baseHealth;
        public int cost;
        public int bonesCost;
        public int energyCost;
        public List<GemType> gemsCost = new List<GemType>();
        public CardTemple temple;
        public List<CardMetaCategory> metaCategories = new List<CardMetaCategory>();
        public List<Ability> abilities = new List<Ability>();
        public List<SpecialTriggeredAbility> specialAbilities = new List<SpecialTriggeredAbility>();
        public List<Tribe> tribes = new List<Tribe>();
        public List<Trait> traits = new List<Trait>();
        public List<CardAppearanceBehaviour.Appearance> appearanceBehaviour = new List<CardAppearanceBehaviour.Appearance>();
        public string evolveName;
        public string tailName;
        public string linkedCardName;
        public Texture2D pixelPortrait;
        public Dictionary<string, string> extendedProperties = new Dictionary<string, string>();
    }

    public enum CardMetaCategory { ChoiceNode, TraderOffer, Rare, GBCPack, GBCPlayable, AscensionUnlock, Part3Random }

    public enum CardTemple { Nature, Undead, Tech, Wizard }

    public enum GemType { Green, Orange, Blue }

    public enum Ability
    {
        StrafeSwap = 200, Submerge, DebuffEnemy, OnTheFence, Deathtouch, Sharp, PreventAttack, SwapStats, SplitStrike
    }

    public enum Trait { }

    public enum Tribe { }

    public enum SpecialTriggeredAbility { }

    public enum SpecialStatIcon { None }

    public class CardAppearanceBehaviour
    {
        public enum Appearance { }
    }

    public class AbilityIconInteractable { }
}

namespace GBC
{
    public class GBCStandIn { }
}

namespace Pixelplacement
{
    public class PixelplacementStandIn { }
}
