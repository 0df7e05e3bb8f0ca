/*
 * Registers the PixelPort BepInEx plugin. Awake applies this assembly's Harmony patches, runs the
 * four card-group Init methods and edits two base-game cards directly. It also hooks the API's
 * card-list rebuild, which edits vanilla cards by matching their internal names against three
 * static tables. Tex turns embedded PNG resources into point-filtered textures for both the new
 * cards and the replacement portraits.
 */
using BepInEx;
using System.IO;
using HarmonyLib;
using BepInEx.Logging;
using InscryptionAPI.Card;
using InscryptionAPI;
using DiskCardGame;
using System.Collections.Generic;
using NevernamedsSigils;
using UnityEngine;
using Pixelplacement;
using System;
using static DiskCardGame.AbilityIconInteractable;
using GBC;

namespace PixelPort;

/// <summary>
/// Hard dependencies stop BepInEx from loading this plugin unless the Inscryption API and the
/// sigils plugin are present, and make them load before it.
/// </summary>
[BepInPlugin(PluginGuid, PluginName, PluginVersion)]
[BepInDependency("cyantist.inscryption.api", BepInDependency.DependencyFlags.HardDependency)]
[BepInDependency("nevernamed.inscryption.sigils", BepInDependency.DependencyFlags.HardDependency)]
public class MainModule : BaseUnityPlugin
{
    public const string PluginGuid = "nevernamed.inscryption.pixelport";
    private const string PluginName = "PixelPort";
    private const string PluginVersion = "2.0.0.0";

    private void Awake()
    {
        Logger.LogInfo($"Loaded PixelPort!");
        // PatchAll applies every Harmony-attributed patch class in this assembly under this ID.
        Harmony harmony = new Harmony("nevernamed.inscryption.pixelport.harmonypatcher");
        harmony.PatchAll();

        BeastCards.Init();
        UndeadCards.Init();
        MagicCards.Init();
        TechCards.Init();

        CardManager.BaseGameCards.CardByName("Shark").AddAppearances(CustomAppearances.PixelBloodDecal);
        // AddRange appends the three gems to whatever gem cost the card already has rather than
        // replacing it.
        CardManager.BaseGameCards.CardByName("MoxTriple").gemsCost.AddRange(new List<GemType>() { GemType.Orange, GemType.Green, GemType.Blue });

        // The handler edits cards in the passed list in place and returns that same list. Matching
        // is by exact internal name, so a misspelt table entry matches nothing and raises no
        // error.
        CardManager.ModifyCardList += (cards) =>
        {
            // Tags each listed vanilla card with both categories so it counts as GBC-playable and
            // as an Ascension unlock.
            foreach (var card in cards.FindAll(x => CardsToMakeObtainable.Contains(x.name)))
            {
                card.metaCategories.Add(CardMetaCategory.GBCPlayable);
                card.metaCategories.Add(CardMetaCategory.AscensionUnlock);
            }
            foreach (var card in cards.FindAll(x => CagedWolfPool.Contains(x.name)))
            {
                card.SetExtendedProperty("PP_CagedWolfGiftBearer", "TRUE");
            }
            foreach (var card in cards.FindAll(x => NewPortraits.ContainsKey(x.name)))
            {
                // For example "Shark" maps to PP_GreatWhite, so the path
                // PixelPort/Resources/PP_GreatWhite.png becomes the resource name
                // PixelPort.Resources.PP_GreatWhite.png inside Tex.
                card.SetPixelPortrait(Tex.LoadTex("PixelPort/Resources/" + NewPortraits[card.name] + ".png"));
            }

            return cards;
        };
    }

    public static List<string> CagedWolfPool = new List<string>() { "Wolf", "WolfCub", "DireWolf", "DireWolfCub" };
    public static List<string> CardsToMakeObtainable = new List<string>() { "Kingfisher", "RavenEgg", "Sparrow", "Magpie", "Vulture", "Cuckoo", "Wolf", "Coyote", "Alpha", "Goat", "Pronghorn", "Moose", "Beehive", "Mantis", "AntQueen", "Ant", "Cockroach", "Maggots", "Opossum", "Geck", "Skink", "Snapper", "Rattler", "Daus", "Amoeba", "Porcupine", "Otter", "Skunk", "Beaver", "RatKing", "Shark", "Bat", "SquidBell", "SquidCards", "SquidMirror", "TrapFrog", "Lammergeier", "DireWolf", "DireWolfCub", "RedHart", "Bull", "AntFlying", "MealWorm", "Tadpole", "MudTurtle", "Raccoon", "Wolverine", "Kraken", "BurrowingTrap", "DrownedSoul", "MoxTriple", "LatcherBomb", "RoboSkeleton", "LatcherShield", "LatcherBrittle", "GemsConduit", "CellBuff", "CellTri", "GemRipper", "GemExploder", "GemShielder", "Amoebot", "GiftBot", "AlarmBot", "BustedPrinter", "Shieldbot", "Sniper", "SwapBot" };
    /// <summary>
    /// Maps an internal card name to a resource file stem. "Trap" and "Hydra" appear here but not
    /// in CardsToMakeObtainable, so they get a new portrait without new categories.
    /// </summary>
    public static Dictionary<string, string> NewPortraits = new Dictionary<string, string>() { { "Sparrow", "PP_Sparrow" }, { "Vulture", "PP_TurkeyVulture" }, { "Pronghorn", "PP_Pronghorn" }, { "Beehive", "PP_Beehive" }, { "Mantis", "PP_Mantis" }, { "Cockroach", "PP_Cockroach" }, { "Maggots", "PP_CorpseMaggots" }, { "Skink", "PP_Skink" }, { "Snapper", "PP_RiverSnapper" }, { "Rattler", "PP_Rattler" }, { "Daus", "PP_Daus" }, { "Amoeba", "PP_Amoeba" }, { "Porcupine", "PP_Porcupine" }, { "Beaver", "PP_Beaver" }, { "Shark", "PP_GreatWhite" }, { "Bat", "PP_Bat" }, { "TrapFrog", "PP_StrangeFrog" }, { "Trap", "PP_LeapingTrap" }, { "Hydra", "PP_Hydra" }, { "LatcherBomb", "PP_BombLatcher" }, { "RoboSkeleton", "PP_Exeskeleton" }, { "LatcherShield", "PP_ShieldLatcher" }, { "LatcherBrittle", "PP_SkeleLatcher" }, { "GemsConduit", "PP_GemsConduit" }, { "CellBuff", "PP_ToughCell" }, { "CellTri", "PP_SplinterCell" }, { "GemRipper", "PP_GemboundRipper" }, { "GemExploder", "PP_GemDetonator" }, { "GemShielder", "PP_GemGuardian" }, { "Amoebot", "PP_Amoebot" }, { "AlarmBot", "PP_AlarmBot" }, { "BustedPrinter", "PP_Busted3DPrinter" }, { "Shieldbot", "PP_Shieldbot" }, { "SwapBot", "PP_Swapbot" } };
}

public static class Tex
{
    public static Texture2D LoadTex(string path)
    {
        byte[] fileData = ExtractEmbeddedResource(path);
        // The 2x2 size is only a placeholder, since LoadImage resizes the texture to the decoded
        // image's dimensions.
        Texture2D tex = new Texture2D(2, 2);
        ImageConversion.LoadImage(tex, fileData);
        // Point filtering samples the nearest pixel, which keeps pixel art from blurring when
        // scaled.
        tex.filterMode = FilterMode.Point;
        return tex;
    }
    public static byte[] ExtractEmbeddedResource(string filePath)
    {

        filePath = filePath.Replace("/", ".");
        filePath = filePath.Replace("\\", ".");
        // GetCallingAssembly returns the assembly of the method that called this one. When called
        // through LoadTex that is this plugin, but a caller in another assembly would have its own
        // resources searched instead.
        System.Reflection.Assembly thisAssembly = System.Reflection.Assembly.GetCallingAssembly();

        using (System.IO.Stream resFilestream = thisAssembly.GetManifestResourceStream(filePath))
        {
            // A missing resource gives null rather than an exception.
            if (resFilestream == null) return null;
            byte[] ba = new byte[resFilestream.Length];
            resFilestream.Read(ba, 0, ba.Length);
            return ba;
        }
    }
}
