/*
 * Runs the PixelPort plug-in's Awake once, by reflection, over five bare base cards, then checks
 * the cards it registers and the base cards it edits. The static constructor seeds
 * CardManager.BaseGameCards and sends Console.Out to a StringWriter while Awake runs, so the
 * plug-in's log line is caught. It restores the console in a finally block, then keeps
 * CardManager.AllCardsCopy in Cards. Every test reads that one list through Card, which looks up a
 * card by exact name, and NewCards, which picks PixelPort cards by temple. The tests check counts,
 * the fields each card gets from its arguments to NewCard, changes to the Shark, MoxTriple, Wolf
 * and Trap base cards, and the size of textures from Tex.LoadTex.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DiskCardGame;
using InscryptionAPI.Card;
using InscryptionAPI.Helpers.Extensions;
using NevernamedsSigils;
using PixelPort;
using UnityEngine;
using Xunit;

public class PixelPortTests
{
    // Awake registers into static lists, so the plug-in is loaded once for all tests, as the host does.
    static readonly string[] BaseNames = { "Shark", "MoxTriple", "Wolf", "Trap", "Squirrel" };
    /// <summary>
    /// Holds everything Awake wrote to the console, which is only what the plug-in's Logger
    /// printed.
    /// </summary>
    static readonly string Log;
    /// <summary>
    /// Holds the card list as it stands right after Awake, shared read-only by every test.
    /// </summary>
    static readonly List<CardInfo> Cards;

    static PixelPortTests()
    {
        // The order of BaseNames matters: index 1 is MoxTriple, which the next line edits.
        CardManager.BaseGameCards.AddRange(BaseNames.Select(name => new CardInfo { name = name }));
        // Gives MoxTriple one blue gem before Awake, so the MoxTriple test can tell that Awake
        // appends gems to the existing list and does not replace it.
        CardManager.BaseGameCards[1].gemsCost.Add(GemType.Blue);
        // Keeps the real console so it can be restored after Awake.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        // Awake is a non-public instance method, so it is reached through reflection on a new
        // MainModule. If it throws, Invoke wraps the exception in a TargetInvocationException, and
        // the finally block still puts the console back.
        try { typeof(MainModule).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new MainModule(), null); }
        finally { Console.SetOut(console); }
        Log = log.ToString();
        Cards = CardManager.AllCardsCopy;
    }

    /// <summary>
    /// Single throws when no card or more than one card has the name, so each lookup also checks
    /// that names are unique.
    /// </summary>
    static CardInfo Card(string name) => Cards.Single(card => card.name == name);

    /// <summary>
    /// The prefix includes the trailing space, and no base card name has it, so only cards added by
    /// the plug-in match.
    /// </summary>
    static List<CardInfo> NewCards(CardTemple temple) => Cards.Where(card => card.name.StartsWith("PixelPort ") && card.temple == temple).ToList();

    [Fact]
    public void AwakeLogsAndRunsEveryInit()
    {
        Assert.Equal("[Info   :PixelPort] Loaded PixelPort!", Log.Trim());
        // The count is 5 base cards, 34 Nature cards, 7 Undead cards and 1 more, so 47. The Undead
        // count is checked on its own in the Limoncello test.
        Assert.Equal(BaseNames.Length + 34 + 7 + 1, Cards.Count);
        Assert.Equal(34, NewCards(CardTemple.Nature).Count);
    }

    [Fact]
    public void BeastCardsCarryWhatTheirCallsGive()
    {
        CardInfo child = Card("PixelPort Child13");
        // The tuple compares each field in order: display name, attack, health, blood, bones,
        // energy.
        Assert.Equal(("Child 13", 0, 1, 1, 0, 0), (child.displayedName, child.baseAttack, child.baseHealth, child.cost, child.bonesCost, child.energyCost));
        Assert.Equal(new[] { CardMetaCategory.GBCPlayable, CardMetaCategory.AscensionUnlock, CardMetaCategory.GBCPack }, child.metaCategories);
        Assert.Equal(new[] { BloodBorn.ability }, child.abilities);
        Assert.Equal("PixelPort Child13Awakened", child.GetExtendedProperty("BloodBornTransformation"));
        // A width of 1 shows the portrait came from an image file, because LoadTex leaves a 2 by 2
        // texture when it loads nothing.
        Assert.Equal(1, child.pixelPortrait.width);

        CardInfo egg = Card("PixelPort CuriousEgg");
        Assert.Equal((0, 1, 0), (egg.cost, egg.bonesCost, egg.energyCost));
        Assert.Equal("PixelPort StrangePupa", Card("PixelPort StrangeLarva").evolveName);
        Assert.Equal(new[] { (Tribe)6 }, Card("PixelPort StrangeLarva").tribes);
        CardInfo opossum = Card("PixelPort FrozenOpossum");
        Assert.Equal(("Opossum", (Trait)12), (opossum.tailName, opossum.traits.Single()));
        CardInfo glitch = Card("PixelPort !STATIC!GLITCH");
        Assert.Equal(new[] { BetterRandomCard.ability }, glitch.specialAbilities);
        Assert.Equal(new[] { CustomAppearances.PixelStaticCardAppearance }, glitch.appearanceBehaviour);
        Assert.Equal("TRUE", glitch.GetExtendedProperty("ExcludeFromFairHand"));

        // Pack cards get the rare background from SetRareBeastAct2Only; four rare stages carry it by hand.
        List<CardInfo> rareLooking = NewCards(CardTemple.Nature).Where(card => card.appearanceBehaviour.Contains(CustomAppearances.PixelRareBackground)).ToList();
        // Every pack card must carry the rare background. An exact count of 16 pack cards plus the
        // 4 stages marked by hand, 20 in all, shows that no other Nature card has it.
        Assert.All(NewCards(CardTemple.Nature).Where(card => card.metaCategories.Contains(CardMetaCategory.GBCPack)), card => Assert.Contains(card, rareLooking));
        Assert.Equal(16 + 4, rareLooking.Count);
    }

    [Fact]
    public void UndeadCardsTakeTheLimoncellosArgumentsByPosition()
    {
        Assert.Equal(7, NewCards(CardTemple.Undead).Count);
        CardInfo limoncello = Card("PixelPort TheLimoncello");
        // Attack 1, health 10 and 13 bones come through NewCard's positional arguments, with the
        // blood and energy slots left at 0.
        Assert.Equal(("The Limoncello", 1, 10, 0, 13, 0), (limoncello.displayedName, limoncello.baseAttack, limoncello.baseHealth, limoncello.cost, limoncello.bonesCost, limoncello.energyCost));
        Assert.Equal(new[] { Ability.SwapStats, Ability.SplitStrike }, limoncello.abilities);
        Assert.Equal("PixelPort SkeletonCrew", limoncello.linkedCardName);
        // The linked name must belong to a card that was actually registered.
        Assert.Contains(Cards, card => card.name == limoncello.linkedCardName);
        // NewCard keeps CardInfo's own gem list when it is given none, so an empty list means the
        // Limoncello got no gems.
        Assert.Empty(limoncello.gemsCost);
        Assert.Equal(1, limoncello.pixelPortrait.width);
        Assert.Equal(new[] { CustomAppearances.PixelAbilityStitchDecal }, Card("PixelPort Kaminski").appearanceBehaviour);
    }

    [Fact]
    public void TamaraCostsGreenAndOrangeGems()
    {
        CardInfo tamara = Card("PixelPort Tamara");
        // Tamara is the only Wizard-temple card checked here. Her cost is in gems, not blood.
        Assert.Equal((CardTemple.Wizard, 2, 3, 0), (tamara.temple, tamara.baseAttack, tamara.baseHealth, tamara.cost));
        Assert.Equal(new[] { GemType.Green, GemType.Orange }, tamara.gemsCost);
        Assert.Equal(new[] { (Ability)102, Ability.StrafeSwap }, tamara.abilities);
        Assert.Equal(new[] { CustomAppearances.PixelAbilityStitchDecal }, tamara.appearanceBehaviour);
    }

    [Fact]
    public void AwakeEditsSharkAndMoxTriple()
    {
        Assert.Equal(new[] { CustomAppearances.PixelBloodDecal }, Card("Shark").appearanceBehaviour);
        // MoxTriple started with one Blue gem from the static constructor. Awake appended Orange,
        // Green and Blue after it.
        Assert.Equal(new[] { GemType.Blue, GemType.Orange, GemType.Green, GemType.Blue }, Card("MoxTriple").gemsCost);
    }

    [Fact]
    public void CardListHandlerChangesOnlyTheCardsItNames()
    {
        CardInfo wolf = Card("Wolf");
        // The handler gives Wolf these two categories and the wolf-only extended property, but no
        // portrait. Shark does get a portrait.
        Assert.Equal(new[] { CardMetaCategory.GBCPlayable, CardMetaCategory.AscensionUnlock }, wolf.metaCategories);
        Assert.Equal("TRUE", wolf.GetExtendedProperty("PP_CagedWolfGiftBearer"));
        Assert.Null(wolf.pixelPortrait);
        Assert.Equal(1, Card("Shark").pixelPortrait.width);

        CardInfo trap = Card("Trap");
        Assert.Equal(1, trap.pixelPortrait.width);
        // Trap gets a portrait, but its meta categories stay empty.
        Assert.Empty(trap.metaCategories);

        CardInfo squirrel = Card("Squirrel");
        // Squirrel is named by no part of the plug-in, so it keeps the empty state it was seeded
        // with.
        Assert.Empty(squirrel.metaCategories);
        Assert.Empty(squirrel.extendedProperties);
        Assert.Null(squirrel.pixelPortrait);
        // The wolf property is set only on Wolf, never on new cards.
        Assert.Null(Card("PixelPort Tamara").GetExtendedProperty("PP_CagedWolfGiftBearer"));
    }

    [Fact]
    public void LoadTexSizesToTheImageOrStaysTwoByTwo()
    {
        // PP_Bat.png loads as a 1 by 1 image. A path with no file keeps the 2 by 2 texture LoadTex
        // starts with. Both get point filtering.
        Texture2D bat = Tex.LoadTex("PixelPort/Resources/PP_Bat.png");
        Assert.Equal((1, 1, FilterMode.Point), (bat.width, bat.height, bat.filterMode));
        Texture2D missing = Tex.LoadTex("PixelPort/Resources/PP_Missing.png");
        Assert.Equal((2, 2, FilterMode.Point), (missing.width, missing.height, missing.filterMode));
    }
}
