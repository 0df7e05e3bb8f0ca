// Stand-in for the modding library, which is not to be had here: the card registry with its
// ModifyCardList event, and the card extensions that PixelPort calls.
using System;
using System.Collections.Generic;
using System.Linq;
using DiskCardGame;
using UnityEngine;

namespace InscryptionAPI
{
    public static class CardListExtensions
    {
        public static CardInfo CardByName(this IEnumerable<CardInfo> cards, string name) => cards.FirstOrDefault(c => c.name == name);
    }
}

namespace InscryptionAPI.Card
{
    public static class CardManager
    {
        /// <summary>The game's own cards, put here by the host before any plug-in loads.</summary>
        public static readonly List<CardInfo> BaseGameCards = new List<CardInfo>();

        static readonly List<CardInfo> NewCards = new List<CardInfo>();

        public static event Func<List<CardInfo>, List<CardInfo>> ModifyCardList;

        public static void Add(CardInfo card) => NewCards.Add(card);

        /// <summary>
        /// A new list of the base cards and the new ones, handed through each ModifyCardList handler
        /// in turn; each handler's return becomes the list.
        /// </summary>
        public static List<CardInfo> AllCardsCopy
        {
            get
            {
                List<CardInfo> cards = BaseGameCards.Concat(NewCards).ToList();
                if (ModifyCardList != null)
                    foreach (Func<List<CardInfo>, List<CardInfo>> handler in ModifyCardList.GetInvocationList())
                        cards = handler(cards);
                return cards;
            }
        }
    }

    public static class CardExtensions
    {
        public static CardInfo AddAppearances(this CardInfo card, params CardAppearanceBehaviour.Appearance[] appearances)
        {
            card.appearanceBehaviour.AddRange(appearances);
            return card;
        }

        public static CardInfo SetExtendedProperty(this CardInfo card, string propertyName, string value)
        {
            card.extendedProperties[propertyName] = value;
            return card;
        }

        public static CardInfo SetPixelPortrait(this CardInfo card, Texture2D portrait)
        {
            card.pixelPortrait = portrait;
            return card;
        }
    }
}

namespace InscryptionAPI.Helpers.Extensions
{
    public static class CardPropertyExtensions
    {
        public static string GetExtendedProperty(this CardInfo card, string propertyName) =>
            card.extendedProperties.TryGetValue(propertyName, out string value) ? value : null;
    }
}
