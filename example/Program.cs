// Plays the host's part: puts the game's own cards in place, loads the plug-in as the loader and the
// engine do, then reads the card list as the game does when it builds its card pool.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DiskCardGame;
using InscryptionAPI.Card;
using NevernamedsSigils;
using PixelPort;

CardInfo BaseCard(string name, int attack, int health, int blood) => new CardInfo { name = name, displayedName = name, baseAttack = attack, baseHealth = health, cost = blood };
CardInfo moxTriple = BaseCard("MoxTriple", 0, 1, 0);
moxTriple.gemsCost.Add(GemType.Green);
CardInfo kingfisher = BaseCard("Kingfisher", 1, 1, 1);
kingfisher.metaCategories.Add(CardMetaCategory.GBCPlayable);
CardManager.BaseGameCards.AddRange(new[] { BaseCard("Squirrel", 0, 1, 0), BaseCard("Sparrow", 1, 2, 1), kingfisher, BaseCard("Wolf", 3, 2, 2), BaseCard("DireWolf", 2, 5, 3), BaseCard("Shark", 4, 2, 3), BaseCard("Trap", 0, 1, 0), moxTriple });

typeof(MainModule).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new MainModule(), null);

// The sigils plug-in's values print under their own names: a sigil's by its class, the rest by field.
Dictionary<object, string> sigilsNames = typeof(CardSetupUtility).Assembly.GetTypes().Where(type => type.Namespace == "NevernamedsSigils").SelectMany(type => type.GetFields(BindingFlags.Public | BindingFlags.Static))
    .ToDictionary(field => field.GetValue(null), field => field.Name == "ability" ? field.DeclaringType.Name : field.Name);
string Names<T>(IEnumerable<T> values) => "[" + string.Join(", ", values.Select(value => sigilsNames.TryGetValue(value, out string name) ? name : value.ToString())) + "]";

foreach (CardInfo card in CardManager.AllCardsCopy)
{
    string line = $"{card.name} \"{card.displayedName}\" {card.baseAttack}/{card.baseHealth} blood {card.cost} bones {card.bonesCost} energy {card.energyCost} gems {Names(card.gemsCost)}"
        + $" temple {card.temple} categories {Names(card.metaCategories)} sigils {Names(card.abilities)} special {Names(card.specialAbilities)} tribes {Names(card.tribes)}"
        + $" traits {Names(card.traits)} appearances {Names(card.appearanceBehaviour)} properties {Names(card.extendedProperties.Select(property => $"{property.Key}={property.Value}"))}";
    if (card.evolveName != null) line += $" evolves into {card.evolveName}";
    if (card.tailName != null) line += $" tail {card.tailName}";
    if (card.linkedCardName != null) line += $" names {card.linkedCardName}";
    Console.WriteLine(line + (card.pixelPortrait == null ? " no portrait" : $" portrait {card.pixelPortrait.width}x{card.pixelPortrait.height}"));
}
