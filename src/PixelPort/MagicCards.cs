using System.Collections.Generic;
using DiskCardGame;
using UnityEngine;
using HarmonyLib;
using NevernamedsSigils;
using InscryptionAPI.Card;


namespace PixelPort
{
    public static class MagicCards
    {

        /// <summary>
        /// Builds and registers this one card.
        /// </summary>
        public static void Init()
        {
            string cardName = "PixelPort Tamara";
            string cardDisplayName = "Tamara";
            int cardAttack = 2; 
            int cardHealth = 3;
            var cardCategory = new List<CardMetaCategory>() { CardMetaCategory.GBCPlayable, CardMetaCategory.Part3Random };//list of places where your card can appear.
            var cardTempleType = CardTemple.Wizard;//the temple the card appears in.
            var cardDescription = "";
            var cardBloodCost = 0;
            var cardBoneCost = 0;
            var cardEnergyCost = 0;
            var cardGems = new List<GemType>() { GemType.Green, GemType.Orange };//Gem costs, expressed as a list of gems it has.
            // The first ability is given by its numeric value rather than a named member, so the
            // card gets whatever ability that number maps to.
            var abilities = new List<Ability>() { (Ability)102, Ability.StrafeSwap };//A list of abilities this card has.
            var traits = new List<Trait>(); //A list of all the card's traits
            var tribes = new List<Tribe>(); //A list of all the card's tribes
			var appearanceBehaviour = new List<CardAppearanceBehaviour.Appearance>() { CustomAppearances.PixelAbilityStitchDecal };
            // Arguments are positional, so their order must match NewCard's parameters exactly;
            // adding, dropping or swapping one shifts every later value into the wrong slot, and
            // the nulls hold places.
            CardSetupUtility.NewCard(
                cardName,
                cardDisplayName,
                cardAttack,
                cardHealth,
                cardCategory,
                cardTempleType,
                cardDescription,
                cardBloodCost,
                cardBoneCost,
                cardEnergyCost,
                cardGems,
                abilities,
                null,
                null,
				Tex.LoadTex("PixelPort/Resources/PP_Tamara.png"),
                null,
                null,
                null,
                null,
				appearanceBehaviour,
                tribes,
                false,
                traits
            );
        }
    }
}
