/*
 * Registers seven undead-temple cards through CardSetupUtility.NewCard, each with an internal name
 * prefixed "PixelPort " and artwork loaded by Tex from an embedded PNG under PixelPort/Resources.
 * Six calls use named arguments for artwork, abilities, appearances, tribes and traits, while the
 * last uses the long positional form to reach its final argument. Every card gets GBCPlayable and
 * AscensionUnlock, and three also get GBCPack.
 */
using DiskCardGame;
using System.Collections.Generic;
using InscryptionAPI;
using NevernamedsSigils;
using InscryptionAPI.Card;
using UnityEngine;

namespace PixelPort;

public static class UndeadCards
{
    /// <summary>
    /// Called once from MainModule.Awake, alongside the Init methods of the other card groups.
    /// </summary>
    public static void Init()
    {
        // Skeleton Crew and Zombie Parrot both have Submerge, and Zombie Parrot adds DebuffEnemy.
        // Both pass empty appearance lists, where the later cards pass decals.
        CardSetupUtility.NewCard("PixelPort SkeletonCrew", "Skeleton Crew", 2, 1, new List<CardMetaCategory>() { CardMetaCategory.GBCPlayable, CardMetaCategory.AscensionUnlock }, CardTemple.Undead, "", 0, 2, 0, artwork: Tex.LoadTex("PixelPort/Resources/PP_SkeletonCrew.png"), abilities: new List<Ability>() { Ability.Submerge }, appearanceBehaviour: new List<CardAppearanceBehaviour.Appearance>(), tribes: new List<Tribe>(), traits: new List<Trait>());
        CardSetupUtility.NewCard("PixelPort ZombieParrot", "Zombie Parrot", 2, 3, new List<CardMetaCategory>() { CardMetaCategory.GBCPlayable, CardMetaCategory.AscensionUnlock }, CardTemple.Undead, "", 0, 2, 0, artwork: Tex.LoadTex("PixelPort/Resources/PP_ZombieParrot.png"), abilities: new List<Ability>() { Ability.Submerge, Ability.DebuffEnemy }, appearanceBehaviour: new List<CardAppearanceBehaviour.Appearance>(), tribes: new List<Tribe>(), traits: new List<Trait>());

        // Kaminski and Reginald both carry the stitch decal from CustomAppearances.
        CardSetupUtility.NewCard("PixelPort Kaminski", "Kaminski", 0, 1, new List<CardMetaCategory>() { CardMetaCategory.GBCPlayable, CardMetaCategory.AscensionUnlock }, CardTemple.Undead, "",0, 1, 0, artwork: Tex.LoadTex("PixelPort/Resources/PP_Kaminski.png"), abilities: new List<Ability>() {Ability.OnTheFence, Ability.Deathtouch},appearanceBehaviour: new List<CardAppearanceBehaviour.Appearance> { CustomAppearances.PixelAbilityStitchDecal }, tribes: new List<Tribe>(), traits: new List<Trait>());
        CardSetupUtility.NewCard("PixelPort Reginald", "Reginald", 1, 3, new List<CardMetaCategory>() { CardMetaCategory.GBCPlayable, CardMetaCategory.AscensionUnlock , CardMetaCategory.GBCPack }, CardTemple.Undead, "", 0, 3, 0, artwork: Tex.LoadTex("PixelPort/Resources/PP_Reginald.png"), abilities: new List<Ability>() {Ability.Sharp}, appearanceBehaviour: new List<CardAppearanceBehaviour.Appearance> { CustomAppearances.PixelAbilityStitchDecal }, tribes: new List<Tribe>(), traits: new List<Trait>());
        // Both smoke cards use PreventAttack and the smoke decal. Greater Smoke differs in its
        // first number pair (1, 3 against 0, 1) and in joining GBCPack.
        CardSetupUtility.NewCard("PixelPort Smoke", "Smoke", 0, 1, new List<CardMetaCategory>() { CardMetaCategory.GBCPlayable, CardMetaCategory.AscensionUnlock }, CardTemple.Undead, "", 0, 2, 0, artwork: Tex.LoadTex("PixelPort/Resources/PP_Smoke.png"), abilities: new List<Ability>() {Ability.PreventAttack}, appearanceBehaviour: new List<CardAppearanceBehaviour.Appearance> { CustomAppearances.PixelSmokeDecal }, tribes: new List<Tribe>(), traits: new List<Trait>());
        CardSetupUtility.NewCard("PixelPort GreaterSmoke", "Greater Smoke", 1, 3, new List<CardMetaCategory>() { CardMetaCategory.GBCPlayable, CardMetaCategory.AscensionUnlock, CardMetaCategory.GBCPack }, CardTemple.Undead, "", 0, 2, 0, artwork: Tex.LoadTex("PixelPort/Resources/PP_GreaterSmoke.png"), abilities: new List<Ability>() { Ability.PreventAttack }, appearanceBehaviour: new List<CardAppearanceBehaviour.Appearance> { CustomAppearances.PixelSmokeDecal }, tribes: new List<Tribe>(), traits: new List<Trait>());
        // Every slot here is positional, so inserting or removing a single null shifts all later
        // arguments. The final string repeats the internal name registered by the first call, so
        // renaming either card means updating both places.
        CardSetupUtility.NewCard("PixelPort TheLimoncello", "The Limoncello", 1, 10, new List<CardMetaCategory>() { CardMetaCategory.GBCPlayable, CardMetaCategory.AscensionUnlock, CardMetaCategory.GBCPack }, CardTemple.Undead, "", 0, 13, 0, null, new List<Ability>() { Ability.SwapStats, Ability.SplitStrike }, null, null, Tex.LoadTex("PixelPort/Resources/PP_TheLimoncello.png"), null, null, null, null, new List<CardAppearanceBehaviour.Appearance>(), new List<Tribe>(), false, new List<Trait>(), null, null, null, 1, null, null, null, SpecialStatIcon.None, false, false, null, false, null, null, null, null, null, null, null, null, "PixelPort SkeletonCrew");

    }
}
