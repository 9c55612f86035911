/*
 * Drives the real Game1 through reflection: each test steps the game frame by frame, injects key
 * presses into Keyboard's private static key list, and reads Game1's private fields to check
 * screens, bets, bankroll, hand contents and payoffs. Press holds each key for one frame and then
 * releases it for one frame. PlayHand chains a deal, an overwrite of the dealt hand and a draw, so
 * a scoring test can pick the exact five cards. xunit builds a fresh instance for each test and
 * disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace CalraVo.Tests
{
    /// <summary>
    /// Plays the real Game1 one frame at a time, pressing keys as a player would.
    /// All the tests are in this one class, so xunit runs them one after another:
    /// only one Game may exist at a time.
    /// </summary>
    public class Game1Tests : IDisposable
    {
        readonly Game1 game = new Game1();
        /// <summary>
        /// The tests use Keyboard's private static "_keys" list as the set of held keys; adding to
        /// it and running a frame is how a press reaches the game.
        /// </summary>
        readonly List<Keys> keysDown = (List<Keys>)typeof(Keyboard)
            .GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        public Game1Tests()
        {
            // One frame runs before any test presses a key, so the game has already had its first
            // update.
            game.RunOneFrame();
        }

        public void Dispose()
        {
            game.Dispose();
        }

        /// <summary>
        /// Each key is down for exactly one frame and then up for one frame, so the same key given
        /// twice, as in Press(Keys.O, Keys.O), reaches the game as two separate presses.
        /// </summary>
        void Press(params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                keysDown.Add(key);
                game.RunOneFrame();
                keysDown.Clear();
                game.RunOneFrame();
            }
        }

        T Get<T>(string name)
        {
            // GetField returns null for a misspelled or renamed field, and that null then throws
            // here.
            return (T)typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }

        string State(string name = "currentGameState")
        {
            // Enum states are compared by their names, such as "BET" or "PAGE_2".
            return Get<object>(name).ToString();
        }

        /* Deals from the betting screen, puts the given cards in the hand and draws;
         * returns the bankroll as it stood once the bet was taken.
         */
        int PlayHand(params int[] cards)
        {
            Press(Keys.D);
            Assert.Equal("DEAL", State());
            // The bankroll is read after the deal, when the bet has already been taken but the
            // hand is not yet paid.
            int bankroll = Get<int>("bankroll");
            // The dealt hand is overwritten in place, so the draw, with no card marked, scores
            // exactly these cards.
            cards.CopyTo(Get<int[]>("handArray"), 0);
            Press(Keys.D);
            return bankroll;
        }

        [Fact]
        public void InstructionPagesLeadToBetting()
        {
            Press(Keys.I);
            Assert.Equal("RULES", State());
            Assert.Equal("PAGE_1", State("currentRulesState"));
            Press(Keys.Right);
            Assert.Equal("PAGE_2", State("currentRulesState"));
            Press(Keys.Left);
            Assert.Equal("PAGE_1", State("currentRulesState"));
            Press(Keys.Right, Keys.Right);
            Assert.Equal("PAGE_3", State("currentRulesState"));
            Press(Keys.Left);
            Assert.Equal("PAGE_2", State("currentRulesState"));
            Press(Keys.Right, Keys.Right);
            Assert.Equal("BET", State());
        }

        [Fact]
        public void BettingTakesFromTheBankrollAndDealsFiveCards()
        {
            // D with no bet placed keeps the game on BET and raises the betting message.
            Press(Keys.P, Keys.D);
            Assert.Equal("BET", State());
            Assert.True(Get<bool>("bettingMessage"));
            // With 50 in the bankroll, O adds 1 to the bet, F adds 5, and A moves everything: the
            // bankroll goes 49, 44, 0 while the bet goes 1, 6, 50.
            Press(Keys.O);
            Assert.Equal(1, Get<int>("theBet"));
            Assert.Equal(49, Get<int>("bankroll"));
            Press(Keys.F);
            Assert.Equal(6, Get<int>("theBet"));
            Assert.Equal(44, Get<int>("bankroll"));
            Press(Keys.A);
            Assert.Equal(50, Get<int>("theBet"));
            Assert.Equal(0, Get<int>("bankroll"));
            Press(Keys.D);
            Assert.Equal("DEAL", State());
            Assert.False(Get<bool>("bettingMessage"));
            int[] hand = Get<int[]>("handArray");
            Assert.Equal(5, hand.Distinct().Count());
            // The hand is the first five cards of the shuffled deck, in order.
            Assert.Equal(Get<int[]>("shuffledDeckIndex").Take(5), hand);
        }

        [Fact]
        public void DrawReplacesOnlyTheMarkedCards()
        {
            Press(Keys.P, Keys.O, Keys.D);
            int[] dealt = (int[])Get<int[]>("handArray").Clone();
            int[] deck = Get<int[]>("shuffledDeckIndex");
            Press(Keys.D1);
            Assert.True(Get<bool>("discardCard1"));
            Press(Keys.D1, Keys.D2, Keys.D4);
            Assert.False(Get<bool>("discardCard1"));
            Assert.True(Get<bool>("discardCard2"));
            Assert.True(Get<bool>("discardCard4"));
            Press(Keys.D);
            // Marked cards 2 and 4 take deck[5] and deck[6] in that order; the unmarked cards keep
            // their places.
            Assert.Equal(new[] { dealt[0], deck[5], dealt[2], deck[6], dealt[4] }, Get<int[]>("handArray"));
            Assert.False(Get<bool>("discardCard2"));
        }

        [Fact]
        public void EachHandPaysTheBetTimesItsPayoff()
        {
            // A card is suit * 13 + face: clubs 0, spades 13, hearts 26, diamonds 39; ace 0, two 1 ... ten 9, jack 10, queen 11, king 12.
            var hands = new (int payoff, int[] cards)[]
            {
                (400, new[] { 35, 36, 37, 38, 26 }),    // 10 J Q K A of hearts
                (50, new[] { 17, 18, 19, 20, 21 }),     // 5 to 9 of spades
                (25, new[] { 12, 25, 1, 38, 51 }),      // four kings
                (8, new[] { 6, 16, 19, 42, 32 }),       // three sevens and two fours
                (5, new[] { 40, 43, 46, 49, 51 }),      // diamonds 2 5 8 J K
                (4, new[] { 9, 23, 37, 51, 13 }),       // 10 J Q K A, mixed suits
                (4, new[] { 26, 1, 41, 16, 4 }),        // A 2 3 4 5, mixed suits
                (3, new[] { 11, 24, 40, 37, 21 }),      // three queens
                (2, new[] { 7, 12, 20, 28, 41 }),       // eights and threes
                (1, new[] { 38, 2, 51, 17, 1 }),        // a pair of kings
                (0, new[] { 22, 1, 35, 43, 25 }),       // a pair of tens
            };
            // The bet is 2, so each hand pays twice its payoff; the full house at 8, for example,
            // adds 16.
            Press(Keys.P, Keys.O, Keys.O);
            foreach (var (payoff, cards) in hands)
            {
                int bankroll = PlayHand(cards);
                Assert.Equal("BET", State());
                Assert.Equal(payoff, Get<int>("payoff"));
                Assert.Equal(2 * payoff, Get<int>("paid"));
                Assert.Equal(bankroll + 2 * payoff, Get<int>("bankroll"));
            }
        }

        [Fact]
        public void NextHandDealsAgainAtTheSameBet()
        {
            Press(Keys.P, Keys.F);
            PlayHand(22, 1, 35, 43, 25);
            // 50 less the bet of 5, with a losing pair of tens, leaves 45; dealing again takes the
            // same 5 and leaves 40.
            Assert.Equal(45, Get<int>("bankroll"));
            Press(Keys.D);
            Assert.Equal("DEAL", State());
            Assert.Equal(5, Get<int>("theBet"));
            Assert.Equal(40, Get<int>("bankroll"));
        }

        [Fact]
        public void LosingEverythingEndsTheGameAndPStartsAgain()
        {
            Press(Keys.P, Keys.A);
            // All 50 bet on a hand that pays nothing leaves a bankroll of 0, which ends the game.
            PlayHand(22, 1, 35, 43, 25);
            Assert.Equal("LOSE", State());
            Press(Keys.P);
            Assert.Equal("BET", State());
            Assert.Equal(50, Get<int>("bankroll"));
            Assert.Equal(0, Get<int>("theBet"));
        }

        [Fact]
        public void CashOutShowsTheWinningScreen()
        {
            Press(Keys.P, Keys.C);
            Assert.Equal("CASHOUT", State());
            // An extra frame with no key held shows that the game stays on the cash-out screen.
            game.RunOneFrame();
            Assert.Equal("CASHOUT", State());
        }
    }
}
