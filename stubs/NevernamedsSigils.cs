// Stand-in for the sigils plug-in that PixelPort hard-depends on, which is not to be had here: its
// card builder, the sigils, tribes and appearances that PixelPort names, each with a value of its
// own, and SetRareBeastAct2Only.
using System.Collections.Generic;
using DiskCardGame;
using InscryptionAPI.Card;
using UnityEngine;

namespace NevernamedsSigils
{
    public static class CardSetupUtility
    {
        /// <summary>
        /// Builds a card from its arguments, registers it with CardManager.Add and returns it. The
        /// numbered slots, whose meaning no caller here shows, are taken and kept nowhere.
        /// </summary>
        public static CardInfo NewCard(string name, string displayName, int attack, int health, List<CardMetaCategory> metaCategories, CardTemple temple, string description, int blood, int bones, int energy,
            List<GemType> gemsCost = null, List<Ability> abilities = null, List<SpecialTriggeredAbility> specialAbilities = null, object slot13 = null, Texture2D artwork = null,
            object slot15 = null, object slot16 = null, object slot17 = null, object slot18 = null, List<CardAppearanceBehaviour.Appearance> appearanceBehaviour = null,
            List<Tribe> tribes = null, bool slot21 = false, List<Trait> traits = null, string evolveName = null, string tailName = null,
            object slot25 = null, int slot26 = 0, object slot27 = null, object slot28 = null, object slot29 = null,
            SpecialStatIcon slot30 = SpecialStatIcon.None, bool slot31 = false, bool slot32 = false, object slot33 = null, bool slot34 = false,
            object slot35 = null, object slot36 = null, object slot37 = null, object slot38 = null, object slot39 = null,
            object slot40 = null, object slot41 = null, object slot42 = null, string linkedCardName = null)
        {
            CardInfo card = new CardInfo { name = name, displayedName = displayName, baseAttack = attack, baseHealth = health, temple = temple, description = description, cost = blood, bonesCost = bones, energyCost = energy, evolveName = evolveName, tailName = tailName, linkedCardName = linkedCardName };
            card.metaCategories = metaCategories ?? card.metaCategories;
            card.gemsCost = gemsCost ?? card.gemsCost;
            card.abilities = abilities ?? card.abilities;
            card.specialAbilities = specialAbilities ?? card.specialAbilities;
            card.appearanceBehaviour = appearanceBehaviour ?? card.appearanceBehaviour;
            card.tribes = tribes ?? card.tribes;
            card.traits = traits ?? card.traits;
            card.SetPixelPortrait(artwork);
            CardManager.Add(card);
            return card;
        }

        public static CardInfo SetRareBeastAct2Only(this CardInfo card) => card.AddAppearances(CustomAppearances.PixelRareBackground);
    }

    /// <summary>
    /// Each sigil, tribe and appearance here is a fixed number set at load. The sigils plug-in
    /// itself gets these ids when it registers them through the Inscryption API.
    /// </summary>
    public class BloodBorn { public static Ability ability = (Ability)300; }
    public class Caustic { public static Ability ability = (Ability)301; }
    public class Act2TrinketBearer { public static Ability ability = (Ability)302; }
    public class Hypermorphic { public static Ability ability = (Ability)303; }
    public class GiftBearerCustom { public static Ability ability = (Ability)304; }
    public class Quickdraw { public static Ability ability = (Ability)305; }
    public class Unhammerable { public static Ability ability = (Ability)306; }
    public class CardShedder { public static Ability ability = (Ability)307; }
    public class Giant { public static Ability ability = (Ability)308; }
    public class Drop { public static Ability ability = (Ability)309; }

    public class BetterRandomCard { public static SpecialTriggeredAbility ability = (SpecialTriggeredAbility)1; }
    public class Act2SpawnLice { public static SpecialTriggeredAbility ability = (SpecialTriggeredAbility)2; }
    public class Act2Shapeshifter { public static SpecialTriggeredAbility ability = (SpecialTriggeredAbility)3; }

    public static class NevernamedsTribes
    {
        public static Tribe Rodent = (Tribe)100;
        public static Tribe Crustacean = (Tribe)101;
        public static Tribe Arachnid = (Tribe)102;
    }

    public static class CustomAppearances
    {
        public static CardAppearanceBehaviour.Appearance PixelBloodDecal = (CardAppearanceBehaviour.Appearance)100;
        public static CardAppearanceBehaviour.Appearance PixelRareBackground = (CardAppearanceBehaviour.Appearance)101;
        public static CardAppearanceBehaviour.Appearance PixelGoldBackground = (CardAppearanceBehaviour.Appearance)102;
        public static CardAppearanceBehaviour.Appearance PixelAbilityStitchDecal = (CardAppearanceBehaviour.Appearance)103;
        public static CardAppearanceBehaviour.Appearance PixelSmokeDecal = (CardAppearanceBehaviour.Appearance)104;
        public static CardAppearanceBehaviour.Appearance PixelStaticCardAppearance = (CardAppearanceBehaviour.Appearance)105;
    }
}
