/*
 * Runs a five-card draw poker game as an XNA Game, with a GameState state machine deciding which
 * screen is live. Update reads the keyboard each frame and advances the state machine, and Draw
 * renders whichever screen the current state selects. A round starts in BET, where credits move
 * from bankroll into theBet. SHUFFLE then permutes the deck and deals five cards, and DEAL lets
 * the player mark discards with keys 1-5 and replace them from the same permutation. DRAW sorts
 * the hand, scores it into a payoff multiplier and credits the bankroll before returning to BET or
 * LOSE. Cards are plain ints 0-51 that index the parallel texture, face and suit arrays built in
 * Initialize. All state lives in fields shared by Update and the draw helpers, so the helpers show
 * whatever the last Update left behind.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace CalraVo
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont hugeFont;
        SpriteFont bigFont;
        SpriteFont arialBoldFont;
        SpriteFont spriteFont1;
        SpriteFont spriteFont2;
        SpriteFont spriteFont3;
        Texture2D logoTexture;
        Texture2D playTexture;
        Texture2D instrucTexture;
        Texture2D bet1Texture;
        Texture2D bet5Texture;
        Texture2D betAllTexture;
        Texture2D dealTexture;
        Texture2D drawTexture;
        Texture2D smBet1Texture;
        Texture2D smBet5Texture;
        Texture2D smBetAllTexture;
        Texture2D smDealTexture;
        Texture2D smDrawTexture;
        Texture2D smCashoutTexture;

        /// <summary>
        /// Keyboard snapshots from this frame and the last. Every key handler compares the two, so
        /// a key acts on the frame the keyboard changes and does not repeat while it is held.
        /// </summary>
        KeyboardState keyboardState;
        KeyboardState previousKeyboardState;

        /// <summary>
        /// One generator for the program's lifetime, shared by all three shuffle passes in SHUFFLE.
        /// </summary>
        System.Random RandNum = new System.Random();
        /// <summary>
        /// Drives both Update and Draw; the game opens on the welcome screen.
        /// </summary>
        GameState currentGameState = GameState.WELCOME;
        RulesState currentRulesState = RulesState.PAGE_1;
        /// <summary>
        /// When YES, Draw overlays the current state name and drawTheDraw lists the raw card
        /// numbers of both hand arrays.
        /// </summary>
        FeedbackState currentFeedbackState = FeedbackState.NO;

        /// <summary>
        /// Credits staked on the current hand. Bet keys move credits here from bankroll as they are
        /// pressed. When D reuses the previous bet without any key pressed, the amount is taken
        /// from bankroll only at deal time.
        /// </summary>
        int theBet;
        /// <summary>
        /// Credits the player holds. It starts at 50, and a hand that leaves it at 0 sends the game
        /// to LOSE.
        /// </summary>
        int bankroll;
        /// <summary>
        /// Multiplier for the scored hand (0, 1, 2, 3, 4, 5, 8, 25, 50 or 400), set in DRAW.
        /// drawTheDraw highlights the pay-table row equal to it.
        /// </summary>
        int payoff;
        /// <summary>
        /// Credits added for the last hand, payoff times theBet, shown as YOU WERE PAID.
        /// </summary>
        int paid;
        /// <summary>
        /// Counts bet-key presses in the current betting round. The first press of O or F clears
        /// the old bet before adding to it. A value of 0 when D is pressed means the player kept
        /// the previous bet.
        /// </summary>
        int firstBet;
        /// <summary>
        /// Set whenever a betting round should start fresh. BET consumes it on its first frame to
        /// zero firstBet and snapshot bankrollreset.
        /// </summary>
        bool firstPassFlag;
        /// <summary>
        /// Bankroll at the start of the betting round. It is the amount restored when a bet empties
        /// the bankroll, the all-in amount for A, and the cap for a kept bet at D.
        /// </summary>
        int bankrollreset;
        /// <summary>
        /// Bankroll copied before F moves the last few credits one at a time, so the loop bound
        /// stays fixed while bankroll drops.
        /// </summary>
        int lastcount;
        /// <summary>
        /// Set by D with no stake and shown by drawBet as a prompt; cleared by the next successful
        /// deal.
        /// </summary>
        bool bettingMessage;
        
        /// <summary>
        /// Scratch values used only while Initialize builds the deck.
        /// </summary>
        string suit;
        string facecard;
        int suitcount;
        int facecount;
        int cardcount;
        /// <summary>
        /// Card textures indexed by card number 0-51, parallel to cardfaceArray and cardsuitArray.
        /// </summary>
        Texture2D[] deckTextureArray;

        /// <summary>
        /// Face name per card number (A, 2-10, J, Q or K). Pairs are matched by comparing these
        /// strings.
        /// </summary>
        string[] cardfaceArray;
        /// <summary>
        /// Suit suffix per card number, compared as strings in the flush test.
        /// </summary>
        string[] cardsuitArray;
        /// <summary>
        /// Scratch copy of the hand reduced to faces 0-12, where 0 is an Ace and 12 a King, sorted
        /// for the straight test.
        /// </summary>
        int[] straightTestArray;

        /// <summary>
        /// Random swap target during SHUFFLE.
        /// </summary>
        int n;
        string[] shuffledDeck;
        /// <summary>
        /// Permutation of card numbers 0-51. It starts as the identity, and each SHUFFLE only swaps
        /// entries of the previous order, so every card appears once and no card repeats within a
        /// hand.
        /// </summary>
        int[] shuffledDeckIndex;
        /// <summary>
        /// Next unused position in shuffledDeckIndex. Five dealt cards plus at most five
        /// replacements keep it at 10 or less per hand.
        /// </summary>
        int stackpointer;
        /// <summary>
        /// Card numbers held in slots 1-5 in dealt order; this is what every screen draws.
        /// </summary>
        int[] handArray;
        /// <summary>
        /// Copy of handArray sorted ascending by card number, used only for scoring and the
        /// feedback listing.
        /// </summary>
        int[] finalHand;
        /// <summary>
        /// True until the first deal. drawBet uses it to switch from the large button layout to the
        /// small one beside the last hand's results; LOSE sets it again.
        /// </summary>
        bool firstBetFlag;
        /// <summary>
        /// Per-slot discard marks, toggled by keys 1-5 in DEAL and cleared as each replacement card
        /// is drawn.
        /// </summary>
        bool discardCard1;
        bool discardCard2;
        bool discardCard3;
        bool discardCard4;
        bool discardCard5;
        /// <summary>
        /// firstSet counts further cards matching the face of the first matched group: 1 for a
        /// pair, 2 for three of a kind, 3 for four of a kind. firstSetStarted is that group's first
        /// position in finalHand, and secondSet counts matches in a second, different group.
        /// </summary>
        int firstSet;
        int firstSetStarted;
        int secondSet;

        /// <summary>
        /// Screens of the game; Update moves between them and Draw picks the helper that renders
        /// each one.
        /// </summary>
        enum GameState
        {
            WELCOME,
            CONTROLS,
            RULES,
            BET,
            SHUFFLE,
            DEAL,
            DRAW,
            CREDITS,
            CASHOUT,
            LOSE
        }

        /// <summary>
        /// Page of the three-page instructions shown while in RULES.
        /// </summary>
        enum RulesState
        {
            PAGE_1,
            PAGE_2,
            PAGE_3
        }

        enum FeedbackState
        {
            YES,
            NO
        }

        /// <summary>
        /// Creates the graphics device manager and roots the content loader at Content, which every
        /// Content.Load path is relative to.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Starting bankroll of 50 credits; the LOSE screen restarts with the same amount.
            theBet = 0;
            bankroll = 50;
            payoff = 0;
            paid = 0;
            firstPassFlag = true;
            bettingMessage = false;
            
            suit = "";
            facecard = "";
            suitcount = 0;
            facecount = 0;
            cardcount = 0;
            
            cardfaceArray = new string[52];
            cardsuitArray = new string[52];
            deckTextureArray = new Texture2D[52];
            
            shuffledDeck = new string[52];
            shuffledDeckIndex = new int[52];
            stackpointer = 0;
            handArray = new int[5];
            finalHand = new int[5];
            straightTestArray = new int[5];

            // Builds the deck in suit order clubs, spades, hearts, diamonds, Ace through King
            // within each suit. Card number is therefore (suit - 1) * 13 + (face - 1); the Queen
            // of spades is 13 + 11 = 24. The straight-flush and royal-flush tests in DRAW rely on
            // this layout.
            do
            {
                suitcount = suitcount + 1;
                if (suitcount == 1) { suit = "ofC"; }
                if (suitcount == 2) { suit = "ofS"; }
                if (suitcount == 3) { suit = "ofH"; }
                if (suitcount == 4) { suit = "ofD"; }
                do
                {
                    facecount = facecount + 1;

                    // Faces 2-10 keep their number as the name, while 1 and 11-13 become A, J, Q
                    // and K. The name plus the suit suffix forms the texture asset name under
                    // Sprites.
                    facecard = facecount.ToString();
                    if (facecount == 11) { facecard = "J"; }
                    if (facecount == 12) { facecard = "Q"; }
                    if (facecount == 13) { facecard = "K"; }
                    if (facecount == 1) { facecard = "A"; }
                    deckTextureArray[cardcount] = Content.Load<Texture2D>("Sprites/" + facecard + suit);
                    cardfaceArray[cardcount] = facecard;
                    cardsuitArray[cardcount] = suit;
                    cardcount = cardcount + 1;
                } while (facecount < 13);
                // Resets the face counter so the inner loop runs 13 times for each of the four
                // suits.
                facecount = 0;
            } while (suitcount < 4);


            // Identity order before any shuffle. Later code only swaps entries, so the array
            // always holds each card number once.
            for (int i = 0; i < 52; i = i + 1) { shuffledDeckIndex[i] = i; }

            firstBetFlag = true;
            discardCard1 = false;
            discardCard2 = false;
            discardCard3 = false;
            discardCard4 = false;
            discardCard5 = false;

            // base.Initialize runs LoadContent, so the button textures and fonts are loaded before
            // the first Update or Draw.
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Menu and button art. The sm-prefixed textures are the smaller row drawBet uses after
            // the first deal, and smDrawTexture is the draw button on the DEAL screen.
            logoTexture = Content.Load<Texture2D>("Sprites/pokerLogo");
            playTexture = Content.Load<Texture2D>("Sprites/playButton");
            instrucTexture = Content.Load<Texture2D>("Sprites/instructionButton");
            bet1Texture = Content.Load<Texture2D>("Sprites/bet1");
            bet5Texture = Content.Load<Texture2D>("Sprites/bet5");
            betAllTexture = Content.Load<Texture2D>("Sprites/betAll");
            dealTexture = Content.Load<Texture2D>("Sprites/dealButton");
            drawTexture = Content.Load<Texture2D>("Sprites/drawButton");
            smBet1Texture = Content.Load<Texture2D>("Sprites/smBet1");
            smBet5Texture = Content.Load<Texture2D>("Sprites/smBet5");
            smBetAllTexture = Content.Load<Texture2D>("Sprites/smBetAll");
            smDealTexture = Content.Load<Texture2D>("Sprites/smallDealButton");
            smDrawTexture = Content.Load<Texture2D>("Sprites/smallDrawButton");
            smCashoutTexture = Content.Load<Texture2D>("Sprites/smCashoutButton");

            // Fonts referred to by size in the draw helpers: hugeFont for headings, bigFont for
            // totals, arialBoldFont for the pay table.
            hugeFont = Content.Load<SpriteFont>("SpriteFonts/HUGE");
            bigFont = Content.Load<SpriteFont>("SpriteFonts/BIG");
            arialBoldFont = Content.Load<SpriteFont>("SpriteFonts/arialBoldFont");
            spriteFont1 = Content.Load<SpriteFont>("SpriteFonts/SpriteFont1");
            spriteFont2 = Content.Load<SpriteFont>("SpriteFonts/SpriteFont2");
            spriteFont3 = Content.Load<SpriteFont>("SpriteFonts/SpriteFont3");
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Keeps last frame's state before reading the new one. The handlers below need both;
            // without this step, holding a key would retrigger it every frame.
            previousKeyboardState = keyboardState;
            keyboardState = Keyboard.GetState();
            // Shared scratch variables for the betting, shuffling and scoring code in the switch.
            int acount;
            int tmp;
            int i;
            int swaps;

            GamePadState currentGamePadState = GamePad.GetState(PlayerIndex.One);

            // Allows the game to exit
            if (currentGamePadState.Buttons.Back == ButtonState.Pressed) this.Exit();
            // Escape or the game pad Back button exits from any screen.
            if (keyboardState.IsKeyDown(Keys.Escape))
            {

                this.Exit();
            }

            switch (currentGameState)
            {
                case GameState.WELCOME:
                    if (keyboardState.IsKeyDown(Keys.P) && keyboardState != previousKeyboardState)
                    {
                        currentGameState = GameState.BET;
                    }
                     if (keyboardState.IsKeyDown(Keys.I) && keyboardState != previousKeyboardState)
                     {
                         currentGameState = GameState.RULES;
                     }
                     break;
                case GameState.CONTROLS:
                    break;
                case GameState.RULES:
                     // Right and Left step through the pages. Right on page 3 leaves for BET and
                     // resets the page, so the next visit starts at page 1.
                     switch (currentRulesState)//sub-menu for the instructions page
                     {
                         case RulesState.PAGE_1:
                             if (keyboardState.IsKeyDown(Keys.Right) && keyboardState != previousKeyboardState)
                             {
                                 currentRulesState = RulesState.PAGE_2;
                             }
                             break;
                         case RulesState.PAGE_2:
                             if (keyboardState.IsKeyDown(Keys.Left) && keyboardState != previousKeyboardState)
                             {
                                 currentRulesState = RulesState.PAGE_1;
                             }
                             if (keyboardState.IsKeyDown(Keys.Right) && keyboardState != previousKeyboardState)
                             {
                                 currentRulesState = RulesState.PAGE_3;
                             }
                             break;
                         case RulesState.PAGE_3:
                             if (keyboardState.IsKeyDown(Keys.Left) && keyboardState != previousKeyboardState)
                             {
                                 currentRulesState = RulesState.PAGE_2;
                             }
                             if (keyboardState.IsKeyDown(Keys.Right) && keyboardState != previousKeyboardState)
                             {
                                 currentRulesState = RulesState.PAGE_1;
                                 currentGameState = GameState.BET;
                             }
                             break;
                     }
                    break;


                case GameState.BET:
                    // Runs on the first BET frame of each round; a successful D or the LOSE
                    // restart sets the flag again.
                    if (firstPassFlag)
                    {
                        firstPassFlag = false;
                        firstBet = 0;
                        bankrollreset = bankroll;
                    }

                    // O: the first press of a round replaces the old bet, then one credit moves
                    // from bankroll to the bet. If that move leaves the bankroll at 0, the bet is
                    // cleared, bankroll goes back to bankrollreset and the press count restarts.
                    if (keyboardState.IsKeyDown(Keys.O) && keyboardState != previousKeyboardState)
                    {
                        firstBet = firstBet + 1;
                        if (firstBet == 1)
                        {
                            theBet = 0;
                        }

                        if (bankroll > 0)
                        {
                            bankroll = bankroll - 1;
                            theBet = theBet + 1;
                        }

                        if (bankroll == 0)
                        {
                            theBet = 0;
                            bankroll = bankrollreset;
                            firstBet = 0;
                        }
                    }

                    // F moves five credits when at least five remain. With 1-4 left it moves them
                    // all one at a time, so bankroll 3 and theBet 0 become 0 and 3. With none left
                    // it restores the round's starting bankroll and clears the bet.
                    if (keyboardState.IsKeyDown(Keys.F) && keyboardState != previousKeyboardState)
                    {
                        firstBet = firstBet + 1;
                        if (firstBet == 1)
                        {
                            theBet = 0;
                        }

                        if (bankroll >= 5)
                        {
                            bankroll = bankroll - 5;
                            theBet = theBet + 5;
                        }
                        else
                        {
                            if (bankroll > 0)
                            {
                                lastcount = bankroll;
                                for (acount = 0; acount < lastcount; acount++)
                                {
                                    bankroll = bankroll - 1;
                                    theBet = theBet + 1;
                                }
                            }
                            else if (bankroll == 0)
                            {
                                theBet = 0;
                                bankroll = bankrollreset;
                                firstBet = 0;
                            }
                        }
                    }

                    // A stakes the whole bankroll the round began with, regardless of earlier
                    // presses. A round begun at 45 credits ends with theBet 45 and bankroll 0,
                    // even after a few O presses.
                    if (keyboardState.IsKeyDown(Keys.A) && keyboardState != previousKeyboardState)
                    {
                        if (bankrollreset > 0)
                        {
                            firstBet = firstBet + 1;
                            theBet = bankrollreset;
                            bankroll = 0;
                        }
                        else { theBet = bankroll; }
                    }

                    // D deals. With no stake it only raises the prompt, and the break leaves the
                    // whole switch, so the C check below is skipped that frame.
                    if (keyboardState.IsKeyDown(Keys.D) && keyboardState != previousKeyboardState)
                    {
                        if (theBet == 0) //Keep this
                        {
                            bettingMessage = true;
                            break;
                        }
                        else
                        {
                            // A bet larger than the round's starting bankroll is cut to all-in.
                            // Raising firstBet here keeps the reused-bet deduction below from
                            // running on top of it.
                            if (theBet > bankrollreset)
                            {
                                firstBet = firstBet + 1;
                                theBet = bankrollreset;
                                bankroll = 0;
                            }

                            // The state changes now, but the shuffle happens on the next Update.
                            // Draw has no SHUFFLE case, so that one frame shows only the
                            // background.
                            currentGameState = GameState.SHUFFLE;
                            if (firstBetFlag) firstBetFlag = false;

                            // No bet key was pressed this round, so the previous hand's bet is
                            // reused and taken from the bankroll only now. For example, theBet 5
                            // with bankroll 40 leaves 35.
                            if (firstBet == 0)
                            {
                                bankroll = bankroll - theBet;
                            }

                            bettingMessage = false;
                            // Arms the fresh-round reset for the next time BET is entered.
                            firstPassFlag = true;
                        }
                    }

                    // C cashes out. The hand is set to card numbers 22, 23, 24, 25 and 13, which
                    // in Initialize's layout are the Ten, Jack, Queen, King and Ace of spades, and
                    // drawWin displays them.
                    if (keyboardState.IsKeyDown(Keys.C) && keyboardState != previousKeyboardState)
                    {
                        currentGameState = GameState.CASHOUT;
                        handArray[0] = 22;
                        handArray[1] = 23;
                        handArray[2] = 24;
                        handArray[3] = 25;
                        handArray[4] = 13;
                    }
                    break;
                case GameState.SHUFFLE:
                    // Per-hand scoring state is reset here rather than in DRAW, because DRAW reads
                    // firstSetStarted and secondSet without resetting them.
                    tmp = 0;
                    stackpointer = 0;
                    firstSet = 0;
                    firstSetStarted = 0;
                    secondSet = 0;
                    paid = 0;
                    payoff = 0;

                    // Three passes over the permutation, each swapping every position i with a
                    // random position n. The array carries over between hands, so each shuffle
                    // starts from the previous order.
                    for (i = 0; i < 52; i = i + 1)
                    {
                        n = RandNum.Next(0, 51);
                        tmp = shuffledDeckIndex[i];
                        shuffledDeckIndex[i] = shuffledDeckIndex[n];
                        shuffledDeckIndex[n] = tmp;
                    }
                    for (i = 0; i < 52; i = i + 1)
                    {
                        n = RandNum.Next(0, 51);
                        tmp = shuffledDeckIndex[i];
                        shuffledDeckIndex[i] = shuffledDeckIndex[n];
                        shuffledDeckIndex[n] = tmp;
                    }
                    for (i = 0; i < 52; i = i + 1)
                    {
                        n = RandNum.Next(0, 51);
                        tmp = shuffledDeckIndex[i];
                        shuffledDeckIndex[i] = shuffledDeckIndex[n];
                        shuffledDeckIndex[n] = tmp;
                    }

                    // Deals the first five cards of the permutation in order and leaves
                    // stackpointer at 5, where replacements continue.
                    for (i = 0; i < 5; i = i + 1)
                    {
                        handArray[i] = shuffledDeckIndex[stackpointer];
                        stackpointer = stackpointer + 1;
                    }
                    currentGameState = GameState.DEAL;
                    break;
                case GameState.DEAL:
                    // Keys 1-5 toggle the discard mark of the matching slot; pressing a key twice
                    // keeps the card.
                    if (keyboardState.IsKeyDown(Keys.D1) && keyboardState != previousKeyboardState)
                    {
                        if (discardCard1)
                        {
                            discardCard1 = false;
                        }
                        else
                        {
                            discardCard1 = true;
                        }
                    }
                    if (keyboardState.IsKeyDown(Keys.D2) && keyboardState != previousKeyboardState)
                    {
                        if (discardCard2)
                        {
                            discardCard2 = false;
                        }
                        else
                        {
                            discardCard2 = true;

                        }
                    }
                    if (keyboardState.IsKeyDown(Keys.D3) && keyboardState != previousKeyboardState)
                    {
                        if (discardCard3)
                        {
                            discardCard3 = false;
                        }
                        else
                        {
                            discardCard3 = true;
                        }
                    }
                    if (keyboardState.IsKeyDown(Keys.D4) && keyboardState != previousKeyboardState)
                    {
                        if (discardCard4)
                        {
                            discardCard4 = false;
                        }
                        else
                        {
                            discardCard4 = true;
                        }
                    }
                    if (keyboardState.IsKeyDown(Keys.D5) && keyboardState != previousKeyboardState)
                    {
                        if (discardCard5)
                        {
                            discardCard5 = false;
                        }
                        else
                        {
                            discardCard5 = true;
                        }
                    }
                    // D replaces each marked slot in slot order with the next card of the
                    // permutation (positions 5, 6 and on), and unmarked slots keep their cards. It
                    // needs a fresh press, so the D that dealt the hand cannot also draw while
                    // held.
                    if (keyboardState.IsKeyDown(Keys.D) && keyboardState != previousKeyboardState)
                    {
                        if (discardCard1)
                        {
                            handArray[0] = shuffledDeckIndex[stackpointer];
                            stackpointer = stackpointer + 1;
                            discardCard1 = false;
                        }
                        if (discardCard2)
                        {
                            handArray[1] = shuffledDeckIndex[stackpointer];
                            stackpointer = stackpointer + 1;
                            discardCard2 = false;
                        }
                        if (discardCard3)
                        {
                            handArray[2] = shuffledDeckIndex[stackpointer];
                            stackpointer = stackpointer + 1;
                            discardCard3 = false;
                        }
                        if (discardCard4)
                        {
                            handArray[3] = shuffledDeckIndex[stackpointer];
                            stackpointer = stackpointer + 1;
                            discardCard4 = false;
                        }
                        if (discardCard5)
                        {
                            handArray[4] = shuffledDeckIndex[stackpointer];
                            stackpointer = stackpointer + 1;
                            discardCard5 = false;
                        }
                        // Scoring happens on the next Update; this frame Draw still renders DRAW
                        // with the payoff zeroed by SHUFFLE.
                        currentGameState = GameState.DRAW;
                    }
                    break;
                case GameState.DRAW:
                    // Scoring runs within a single Update. It copies, sorts and evaluates the
                    // hand, pays out and leaves DRAW, so handArray keeps the dealt order for
                    // display.
                    for (i = 0; i < 5; i = i + 1)
                    {
                        finalHand[i] = handArray[i];
                    }
                    swaps = 0;
                    paid = 0;
                    payoff = 0;
                    firstSet = 0;

                    //de facto method to bubble sort our final hand values
                    //create a for loop and evaluate every finalhand[i] against finalhand[i + 1]
                    //if finalhand[i] is greater than finalhand[i + 1] swap
                    do
                    {
                        // Six passes of adjacent swaps leave finalHand ascending by card number.
                        // Cards of equal face but different suit are then far apart, which is why
                        // each pair test compares against every later position.
                        swaps = swaps + 1;
                        for (i = 0; i < 4; i = i + 1)
                        {
                            if (finalHand[i] > finalHand[i + 1])
                            {
                                tmp = finalHand[i];
                                finalHand[i] = finalHand[i + 1];
                                finalHand[i + 1] = tmp;
                            }
                        }
                    }while (swaps < 6);

                    
                    // Counts later cards that share the face of finalHand[0]: a pair gives 1,
                    // three of a kind 2, four of a kind 3.
                    for (i = 1; i < 5; i++)
                    {
                        if (cardfaceArray[finalHand[0]] == cardfaceArray[finalHand[i]])
                        {
                            firstSet = firstSet + 1;
                            firstSetStarted = 0;
                        }
                    }

                    // Only when the first card matched nothing is the same count tried from the
                    // second, third and fourth positions in turn, recording where the group began.
                    if (firstSet == 0)
                    {
                        for (i = 2; i < 5; i++)
                        {
                            if (cardfaceArray[finalHand[1]] == cardfaceArray[finalHand[i]])
                            {
                                firstSet = firstSet + 1;
                                firstSetStarted = 1;
                            }
                        }
                    }

                    if (firstSet == 0)
                    {
                        for (i = 3; i < 5; i++)
                        {
                            if (cardfaceArray[finalHand[2]] == cardfaceArray[finalHand[i]])
                            {
                                firstSet = firstSet + 1;
                                firstSetStarted = 2;
                            }
                        }
                    }

                    if (firstSet == 0)
                    {
                        if (cardfaceArray[finalHand[3]] == cardfaceArray[finalHand[4]])
                        {
                            firstSet = 1;
                            firstSetStarted = 3;
                        }
                    }

                    // added this code to better test a two pair hand
                    if ((firstSetStarted == 0) && (cardfaceArray[finalHand[1]] != cardfaceArray[finalHand[0]]))
                    {
                        // With the first group starting at position 0, a second group is searched
                        // from position 1, 2 or 3, taking only a card whose face differs from the
                        // first group's. secondSet counts its later matches the same way firstSet
                        // does.
                        for (i = 2; i < 5; i++)
                        {
                            if (cardfaceArray[finalHand[1]] == cardfaceArray[finalHand[i]])
                            {
                                secondSet = secondSet + 1;
                            }
                        }
                    }
                    // Each later starting point is tried only while no second group has been
                    // found.
                    if ((firstSetStarted == 0) && (secondSet == 0) && (cardfaceArray[finalHand[2]] != cardfaceArray[finalHand[0]]))
                    {
                        for (i = 3; i < 5; i++)
                        {
                            if (cardfaceArray[finalHand[2]] == cardfaceArray[finalHand[i]])
                            {
                                secondSet = secondSet + 1;
                            }
                        }
                    }

                    if ((firstSetStarted == 0) && (secondSet == 0) && (cardfaceArray[finalHand[3]] != cardfaceArray[finalHand[0]]))
                    {
                        if (cardfaceArray[finalHand[3]] == cardfaceArray[finalHand[4]])
                        {
                            secondSet = 1;
                        }
                    }

                    // Same search when the first group began at position 1, trying positions 2 and
                    // then 3 as the second group's start.
                    if ((firstSetStarted == 1) && (cardfaceArray[finalHand[2]] != cardfaceArray[finalHand[1]]))
                    {
                        for (i = 3; i < 5; i++)
                        {
                            if (cardfaceArray[finalHand[2]] == cardfaceArray[finalHand[i]])
                            {
                                secondSet = secondSet + 1;
                            }
                        }
                    }

                    if ((firstSetStarted == 1) && (secondSet == 0) && (cardfaceArray[finalHand[3]] != cardfaceArray[finalHand[1]]))
                    {
                        if (cardfaceArray[finalHand[3]] == cardfaceArray[finalHand[4]])
                        {
                            secondSet = 1;
                        }
                    }

                    // First group at position 2: only the last two cards can still form a second
                    // pair.
                    if ((firstSetStarted == 2) && (cardfaceArray[finalHand[3]] != cardfaceArray[finalHand[2]]))
                    {
                        if (cardfaceArray[finalHand[3]] == cardfaceArray[finalHand[4]])
                        {
                            secondSet = 1;
                        }
                    }

                    if ((firstSetStarted == 2) && (firstSet != 2) && (secondSet == 0))
                    {
                        if (cardfaceArray[finalHand[3]] == cardfaceArray[finalHand[4]])
                        {
                            secondSet = 1;
                        }
                    }

                    // A lone pair pays only if its face is J, Q, K or A, read from the group's
                    // first position; lower pairs leave payoff at 0.
                    if ((firstSet == 1) && (secondSet == 0))
                    {
                        if ((cardfaceArray[finalHand[firstSetStarted]] == "J") || (cardfaceArray[finalHand[firstSetStarted]] == "Q") ||
                            (cardfaceArray[finalHand[firstSetStarted]] == "K") || (cardfaceArray[finalHand[firstSetStarted]] == "A"))
                        {
                            payoff = 1;
                        }
                    }
                    // Two pair pays 2, three of a kind 3, four of a kind 25. A full house pays 8
                    // whichever group was found first.
                    if ((firstSet == 1) && (secondSet == 1)) { payoff = 2; }
                    if ((firstSet == 2) && (secondSet == 0)) { payoff = 3; }
                    // Example: sorted cards 2, 15, 20, 28, 46 are the 3 of clubs, 3 of spades, 8
                    // of spades, 3 of hearts and 8 of diamonds. Position 0 matches positions 1 and
                    // 3 (firstSet 2). Position 1 is skipped because it shares that face. Position
                    // 2 matches position 4 (secondSet 1), so payoff becomes 8.
                    if (((firstSet == 2) && (secondSet == 1)) || ((firstSet == 1) && (secondSet == 2))) { payoff = 8; }
                    if (firstSet == 3) { payoff = 25; }

                    //straights
                    for (i = 0; i < 5; i++)
                    {
                        // Straight test: copy the sorted hand and reduce each card number to its
                        // face, 0-12 with 0 an Ace, by subtracting 13 until it fits; card 24
                        // becomes 11, a Queen.
                        straightTestArray[i] = finalHand[i];
                    }
                    //convert every card into its face value 0 - 12, so the Aces become zeros
                    //and can be exceptioned into straights
                    
                    for (i = 0; i < 5; i++)
                    {
                        do
                        {
                            if (straightTestArray[i] > 12)
                            {
                                straightTestArray[i] = straightTestArray[i] - 13;
                            }
                        } while (straightTestArray[i] > 12);    
                    }

                    // Five passes of adjacent swaps sort the faces ascending.
                    swaps = 0;
                    do
                    {
                        swaps = swaps + 1;
                        for (i = 0; i < 4; i = i + 1)
                        {
                            if (straightTestArray[i] > straightTestArray[i + 1])
                            {
                                tmp = straightTestArray[i];
                                straightTestArray[i] = straightTestArray[i + 1];
                                straightTestArray[i + 1] = tmp;
                            }
                        }
                    } while (swaps < 5);

                    // Five consecutive faces pay 4, overriding any pair-based value above; 4, 5,
                    // 6, 7, 8 passes by plain steps. The Ace-high straight 0, 9, 10, 11, 12 also
                    // passes, because a King on top with a Queen below and an Ace at the bottom
                    // lets the gap between 0 and 9 through.
                    if (straightTestArray[4] > 3)
                    {
                        if ((straightTestArray[4] == straightTestArray[3] + 1) || ((straightTestArray[4] == 12) && (straightTestArray[3] == 11) && (straightTestArray[0] == 0)))
                        {
                            if (straightTestArray[3] == straightTestArray[2] + 1)
                            {
                                if (straightTestArray[2] == straightTestArray[1] + 1)
                                {
                                    if ((straightTestArray[1] == straightTestArray[0] + 1) || ((straightTestArray[4] == 12) && (straightTestArray[0] == 0)))
                                    {
                                        payoff = 4;
                                    }
                                }
                            }
                        }
                    }

                    // Five equal suits pay 5. This test comes after the straight test, so a hand
                    // that is both scores 5 unless the checks below raise it.
                    if ((cardsuitArray[finalHand[0]] == cardsuitArray[finalHand[1]]) && 
                        (cardsuitArray[finalHand[1]] == cardsuitArray[finalHand[2]]) && 
                        (cardsuitArray[finalHand[2]] == cardsuitArray[finalHand[3]]) && 
                        (cardsuitArray[finalHand[3]] == cardsuitArray[finalHand[4]])) { payoff = 5; }


                    // Straight flush: five consecutive card numbers lie in one suit when the top
                    // card is 4-12 (clubs), 17-25 (spades), 30-38 (hearts) or 43-51 (diamonds),
                    // since the lowest card then stays within that suit's 13 numbers. Ace-high
                    // hands are handled by the royal-flush checks below.
                    if (finalHand[4] > 3)
                    {
                        if (finalHand[4] < 13)
                        {
                            if (finalHand[4] == finalHand[3] + 1)
                            {
                                if (finalHand[3] == finalHand[2] + 1)
                                {
                                    if (finalHand[2] == finalHand[1] + 1)
                                    {
                                        if (finalHand[1] == finalHand[0] + 1)
                                        {
                                            payoff = 50;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (finalHand[4] > 16)
                    {
                        if (finalHand[4] < 26)
                        {
                            if (finalHand[4] == finalHand[3] + 1)
                            {
                                if (finalHand[3] == finalHand[2] + 1)
                                {
                                    if (finalHand[2] == finalHand[1] + 1)
                                    {
                                        if (finalHand[1] == finalHand[0] + 1)
                                        {
                                            payoff = 50;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (finalHand[4] > 29)
                    {
                        if (finalHand[4] < 39)
                        {
                            if (finalHand[4] == finalHand[3] + 1)
                            {
                                if (finalHand[3] == finalHand[2] + 1)
                                {
                                    if (finalHand[2] == finalHand[1] + 1)
                                    {
                                        if (finalHand[1] == finalHand[0] + 1)
                                        {
                                            payoff = 50;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (finalHand[4] > 42)
                    {
                        if (finalHand[4] < 52)
                        {
                            if (finalHand[4] == finalHand[3] + 1)
                            {
                                if (finalHand[3] == finalHand[2] + 1)
                                {
                                    if (finalHand[2] == finalHand[1] + 1)
                                    {
                                        if (finalHand[1] == finalHand[0] + 1)
                                        {
                                            payoff = 50;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Royal flush: Ace, 10, J, Q, K of one suit sort as the suit's base +0, +9,
                    // +10, +11, +12, which for clubs is 0, 9, 10, 11, 12. It pays 400, the last
                    // and highest override.
                    if (finalHand[0] == 0)
                    {
                        if (finalHand[1] == 9)
                        {
                            if (finalHand[2] == 10)
                            {
                                if (finalHand[3] == 11)
                                {
                                    if (finalHand[4] == 12)
                                    {
                                        payoff = 400;
                                    }
                                }
                            }
                        }
                    }

                    if (finalHand[0] == 13)
                    {
                        if (finalHand[1] == 22)
                        {
                            if (finalHand[2] == 23)
                            {
                                if (finalHand[3] == 24)
                                {
                                    if (finalHand[4] == 25)
                                    {
                                        payoff = 400;
                                    }
                                }
                            }
                        }
                    }

                    if (finalHand[0] == 26)
                    {
                        if (finalHand[1] == 35)
                        {
                            if (finalHand[2] == 36)
                            {
                                if (finalHand[3] == 37)
                                {
                                    if (finalHand[4] == 38)
                                    {
                                        payoff = 400;
                                    }
                                }
                            }
                        }
                    }

                    if (finalHand[0] == 39)
                    {
                        if (finalHand[1] == 48)
                        {
                            if (finalHand[2] == 49)
                            {
                                if (finalHand[3] == 50)
                                {
                                    if (finalHand[4] == 51)
                                    {
                                        payoff = 400;
                                    }
                                }
                            }
                        }
                    }

                    // Adds theBet * payoff credits one at a time; theBet 5 with payoff 2 runs the
                    // loop 10 times. A losing hand adds nothing, since its stake already left the
                    // bankroll during betting.
                    for (i = 1; i < ((theBet * payoff) + 1); i = i + 1)
                    {
                        bankroll = bankroll + 1;
                    }

                    paid = payoff * theBet;

                    // The new bankroll picks the next screen. Any credit left returns to BET,
                    // where drawBet shows this hand and its payout; none goes to LOSE.
                    if (bankroll > 0)
                    {
                        currentGameState = GameState.BET;
                    }
                    else
                    {
                        currentGameState = GameState.LOSE;
                    }
                    
                    break;
                case GameState.CREDITS:
                    
                    break;
                case GameState.CASHOUT:
                    break;
                case GameState.LOSE:
                    // P restarts with 50 credits, a cleared bet and the first-round button layout.
                    if (keyboardState.IsKeyDown(Keys.P) && keyboardState != previousKeyboardState)
                    {
                        bankroll = 50;
                        theBet = 0;
                        firstPassFlag = true;
                        firstBetFlag = true;
                        currentGameState = GameState.BET;
                    }
                    break;
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // Every screen draws on a cleared violet background inside one Begin/End pair. The
            // helpers below only issue draw calls and rely on Begin having been called here.
            GraphicsDevice.Clear(Color.DarkViolet);
            spriteBatch.Begin();

            // Each state maps to one helper; the helpers read the fields Update last set and
            // change nothing.
            switch (currentGameState)
            {
                case GameState.WELCOME:
                    drawWelcome();
                    break;
                case GameState.CONTROLS:
                    break;
                case GameState.RULES:
                    drawRules();
                    break;
                case GameState.BET:
                    drawBet();
                    break;

                case GameState.DEAL:
                    drawDeal();
                    break;
                case GameState.DRAW:
                    drawTheDraw();
                    break;
                case GameState.CREDITS:
                    break;
                case GameState.CASHOUT:
                    drawWin();
                    break;
                case GameState.LOSE:
                    drawLose();
                    break;

            }
            if (currentFeedbackState == FeedbackState.YES)
            {
                spriteBatch.DrawString(spriteFont2, "Current Game State:  " + currentGameState,
                                       new Vector2(280, 5), Color.PowderBlue);
            }
            spriteBatch.End();
            base.Draw(gameTime);
        }
        
        public void drawBackground() { }
        /* drawWelcome() is the first screen a user sees when the program opens,
         * the main menu, so to speak, it contains a title graphic, and a couple of buttons
         * to point the user in the direction of playing the game, or reading the instructions.
         */
        public void drawWelcome()
        {
            // Logo and the two button images; the caption names the keys Update listens for on
            // this screen.
            spriteBatch.Draw(logoTexture, new Vector2(115, 15), Color.White);
            spriteBatch.Draw(playTexture, new Vector2(220, 350), Color.White);
            spriteBatch.Draw(instrucTexture, new Vector2(425, 350), Color.White);
            spriteBatch.DrawString(spriteFont2, "Press P to Play         Press I for Instructions",
                                   new Vector2(235, 425), Color.White);
        }

        /* This method is a view-only function that draws the betting screen
         * It draws the buttons and tells the user how to bet.  It also displays
         * the user's Bankroll.
         */
        public void drawBet()
        {
            /* the if/else statement assures that the first drawing of the buttons
             * shows the full size buttons, then after the first deal it will display
             * the smaller version of all the buttons.
             */
            if (firstBetFlag)
            {
                // First-round layout: bankroll and bet totals, the heading, and the large buttons
                // with their key hints.
                spriteBatch.DrawString(bigFont, "Bankroll", new Vector2(28, 20), Color.White);
                spriteBatch.DrawString(bigFont, bankroll.ToString(), new Vector2(60, 60), Color.White);
                spriteBatch.DrawString(bigFont, "The Bet", new Vector2(650, 20), Color.White);
                spriteBatch.DrawString(bigFont, theBet.ToString(), new Vector2(680, 60), Color.White);
                spriteBatch.DrawString(hugeFont, "Place Your Bet!", new Vector2(230, 170), Color.White);
                // Shown after D was pressed with no stake, until a deal succeeds.
                if (bettingMessage)
                {
                    spriteBatch.DrawString(bigFont, "You must place your BET before the DEAL.", new Vector2(75, 235), Color.White);
                }
                spriteBatch.Draw(bet1Texture, new Vector2(70, 380), Color.White);
                spriteBatch.Draw(bet5Texture, new Vector2(240, 380), Color.White);
                spriteBatch.Draw(betAllTexture, new Vector2(410, 380), Color.White);
                spriteBatch.Draw(dealTexture, new Vector2(580, 380), Color.White);
                spriteBatch.DrawString(spriteFont2, "Press O for One", new Vector2(80, 445), Color.White);
                spriteBatch.DrawString(spriteFont2, "Press F for Five", new Vector2(255, 445), Color.White);
                spriteBatch.DrawString(spriteFont2, "Press A for All", new Vector2(425, 445), Color.White);
                spriteBatch.DrawString(spriteFont2, "Press D to Deal", new Vector2(595, 445), Color.White);
            }
            else //this draws the smaller buttons on subsequent drawings to make room for the BET summation
            {
                // Later rounds draw the small buttons along the bottom. drawTheDraw supplies the
                // last hand, the totals, the payout and the pay table above them.
                spriteBatch.Draw(smCashoutTexture, new Vector2(100, 420), Color.White);
                spriteBatch.Draw(smBet1Texture, new Vector2(220, 420), Color.White);
                spriteBatch.Draw(smBet5Texture, new Vector2(340, 420), Color.White);
                spriteBatch.Draw(smBetAllTexture, new Vector2(460, 420), Color.White);
                spriteBatch.Draw(smDealTexture, new Vector2(580, 420), Color.White);
                drawTheDraw();
            }
        }
        /* drawDeal() will only be seen by the user once in between card draws.
         */
        public void drawDeal()
        {
            spriteBatch.DrawString(spriteFont2, "Card 1", new Vector2(130, 415), Color.White);
            spriteBatch.DrawString(spriteFont2, "Card 2", new Vector2(250, 415), Color.White);
            spriteBatch.DrawString(spriteFont2, "Card 3", new Vector2(370, 415), Color.White);
            spriteBatch.DrawString(spriteFont2, "Card 4", new Vector2(490, 415), Color.White);
            spriteBatch.DrawString(spriteFont2, "Card 5", new Vector2(610, 415), Color.White);
            spriteBatch.Draw(smDrawTexture, new Vector2(670, 420), Color.White);
            // A slot marked for discard is drawn dimmed, 30 pixels higher, with a DISCARD label.
            // Unmarked cards sit on the same row drawTheCards uses.
            if (discardCard1 != false)
            {
                spriteBatch.Draw(deckTextureArray[handArray[0]], new Vector2(110, 240), Color.DimGray);
                 spriteBatch.DrawString(spriteFont3, "DISCARD", new Vector2(120, 390), Color.Black);
            }
            else
            {
                spriteBatch.Draw(deckTextureArray[handArray[0]], new Vector2(110, 270), Color.White);
            }

            if (discardCard2 != false)
            {
                spriteBatch.Draw(deckTextureArray[handArray[1]], new Vector2(230, 240), Color.DimGray);
                spriteBatch.DrawString(spriteFont3, "DISCARD", new Vector2(240, 390), Color.Black);
            }
            else
            {
                spriteBatch.Draw(deckTextureArray[handArray[1]], new Vector2(230, 270), Color.White);
            }

            if (discardCard3 != false)
            {
                spriteBatch.Draw(deckTextureArray[handArray[2]], new Vector2(350, 240), Color.DimGray);
                spriteBatch.DrawString(spriteFont3, "DISCARD", new Vector2(360, 390), Color.Black);
            }
            else
            {
                spriteBatch.Draw(deckTextureArray[handArray[2]], new Vector2(350, 270), Color.White);
            }

            if (discardCard4 != false)
            {
                spriteBatch.Draw(deckTextureArray[handArray[3]], new Vector2(470, 240), Color.DimGray);
                spriteBatch.DrawString(spriteFont3, "DISCARD", new Vector2(480, 390), Color.Black);
            }
            else
            {
                spriteBatch.Draw(deckTextureArray[handArray[3]], new Vector2(470, 270), Color.White);
            }

            if (discardCard5 != false)
            {
                spriteBatch.Draw(deckTextureArray[handArray[4]], new Vector2(590, 240), Color.DimGray);
                spriteBatch.DrawString(spriteFont3, "DISCARD", new Vector2(600, 390), Color.Black);
            }
            else
            {
                spriteBatch.Draw(deckTextureArray[handArray[4]], new Vector2(590, 270), Color.White);
            }
            // Totals reflect the stake already moved out of bankroll during betting.
            spriteBatch.DrawString(bigFont, "Bankroll", new Vector2(28, 20), Color.White);
            spriteBatch.DrawString(bigFont, bankroll.ToString(), new Vector2(60, 60), Color.White);
            spriteBatch.DrawString(bigFont, "The Bet", new Vector2(650, 20), Color.White);
            spriteBatch.DrawString(bigFont, theBet.ToString(), new Vector2(680, 60), Color.White);
            spriteBatch.DrawString(hugeFont, "Select the Cards to Throw", new Vector2(100, 130), Color.White);
            spriteBatch.DrawString(spriteFont1, "Discard by hitting the keys 1 - 5, then press D for Draw.",
                                   new Vector2(90, 180), Color.White);
        }
        /* the drawTheCards() method draws the current hand along with the Bankroll and the Bet.
         * It's been abstracted out so that it can be redrawn when calling the drawTheDraw()
         * routine so that once the Deal is done it will show the hand w/o the discard markers.
         */
        public void drawTheCards()
        {
            // Slots are drawn from handArray, not finalHand, so the player sees cards in dealt
            // order; each card number indexes deckTextureArray.
            spriteBatch.Draw(deckTextureArray[handArray[0]], new Vector2(110, 270), Color.White);
            spriteBatch.Draw(deckTextureArray[handArray[1]], new Vector2(230, 270), Color.White);
            spriteBatch.Draw(deckTextureArray[handArray[2]], new Vector2(350, 270), Color.White);
            spriteBatch.Draw(deckTextureArray[handArray[3]], new Vector2(470, 270), Color.White);
            spriteBatch.Draw(deckTextureArray[handArray[4]], new Vector2(590, 270), Color.White); 

            spriteBatch.DrawString(bigFont, "Bankroll", new Vector2(28, 20), Color.White);
            spriteBatch.DrawString(bigFont, bankroll.ToString(), new Vector2(60, 60), Color.White);
            spriteBatch.DrawString(bigFont, "The Bet", new Vector2(650, 20), Color.White);
            spriteBatch.DrawString(bigFont, theBet.ToString(), new Vector2(680, 60), Color.White);
        }

        /* drawTheDraw() draws the hand together with the payoff chart, highlighting
         * the payoff the player got once the hand is known.  It also keeps the user
         * educated of what the payoff indexes are.
         */
        public void drawTheDraw()
        {
            // Draws the hand and totals first, then the pay table. The row whose multiplier equals
            // payoff is yellow and the rest are grey.
            drawTheCards();
            
            //payoff highlight when the table is seen after the deal is completed.
            if (payoff != 0)
            {
                // paid is 0 before the first hand and after a losing one; the line turns yellow
                // only when payoff is nonzero.
                spriteBatch.DrawString(arialBoldFont, "YOU WERE PAID:  " + paid, new Vector2(285, 25), Color.Yellow);
            }
            else
            {
                spriteBatch.DrawString(arialBoldFont, "YOU WERE PAID:  " + paid, new Vector2(285, 25), Color.LightGray);
            }
            // Each row compares payoff with its own multiplier, so at most one row is highlighted.
            if (payoff == 400)
            {
                spriteBatch.DrawString(arialBoldFont, "Royal Flush - 400", new Vector2(300, 70), Color.Yellow);
            }
            else
            {
                spriteBatch.DrawString(arialBoldFont, "Royal Flush - 400", new Vector2(300, 70), Color.LightGray);
            }
            if (payoff == 50)
            {
                spriteBatch.DrawString(arialBoldFont, "Straight Flush - 50", new Vector2(165, 100), Color.Yellow);
            }
            else
            {
                spriteBatch.DrawString(arialBoldFont, "Straight Flush - 50", new Vector2(165, 100), Color.LightGray);
            }
            if (payoff == 25)
            {
                spriteBatch.DrawString(arialBoldFont, "4 of a Kind - 25", new Vector2(165, 130), Color.Yellow);
            }
            else
            {
                spriteBatch.DrawString(arialBoldFont, "4 of a Kind - 25", new Vector2(165, 130), Color.LightGray);
            }
            if (payoff == 8) { spriteBatch.DrawString(arialBoldFont, "Full House - 8", new Vector2(165, 160), Color.Yellow); }
            else
            {
                spriteBatch.DrawString(arialBoldFont, "Full House - 8", new Vector2(165, 160), Color.LightGray);
            }
            if (payoff == 5) { spriteBatch.DrawString(arialBoldFont, "Flush - 5", new Vector2(165, 190), Color.Yellow); }
            else
            {
                spriteBatch.DrawString(arialBoldFont, "Flush - 5", new Vector2(165, 190), Color.LightGray);
            }
            if (payoff == 4) { spriteBatch.DrawString(arialBoldFont, "Straight - 4", new Vector2(507, 100), Color.Yellow); }
            else
            {
                spriteBatch.DrawString(arialBoldFont, "Straight - 4", new Vector2(507, 100), Color.LightGray);
            }
            if (payoff == 3) { spriteBatch.DrawString(arialBoldFont, "3 of a Kind - 3", new Vector2(475, 130), Color.Yellow); }
            else
            {
                spriteBatch.DrawString(arialBoldFont, "3 of a Kind - 3", new Vector2(475, 130), Color.LightGray);
            }
            if (payoff == 2) { spriteBatch.DrawString(arialBoldFont, "Two Pair - 2", new Vector2(497, 160), Color.Yellow); }
            else
            {
                spriteBatch.DrawString(arialBoldFont, "Two Pair - 2", new Vector2(497, 160), Color.LightGray);
            }
            if (payoff == 1) { spriteBatch.DrawString(arialBoldFont, "Jacks or Better - 1", new Vector2(428, 190), Color.Yellow); }
            else
            {
                spriteBatch.DrawString(arialBoldFont, "Jacks or Better - 1", new Vector2(428, 190), Color.LightGray);
            }

            spriteBatch.DrawString(spriteFont1, "Change your BET or press D to DEAL keeping the same bet.",
                               new Vector2(75, 225), Color.White);

            // Feedback mode lists the sorted and dealt card numbers side by side, which helps when
            // checking the scoring in Update.
            if (currentFeedbackState == FeedbackState.YES)
            {
                for (int i = 0; i < 5; i++)
                {
                     spriteBatch.DrawString(spriteFont2, "finalHand-" + i + "  " + finalHand[i], new Vector2(10, 100 + (i * 20)), Color.PowderBlue);
                     spriteBatch.DrawString(spriteFont2, "handArray-" + i + "  " + handArray[i], new Vector2(650, 100 + (i * 20)), Color.PowderBlue);
                }
             }

        }

        /* drawRules() shows the instructions and the payoff chart over three pages,
         * the right/left arrow keys move from one page to the next:
         *      right >|    |<left
         */
        public void drawRules()
        {
            // Page text and footer arrows match Update's RULES handling: Right advances, Left goes
            // back, and Right on page 3 starts play.
            switch (currentRulesState)
            {
                case RulesState.PAGE_1:
                    spriteBatch.DrawString(spriteFont1, "INSTRUCTIONS", new Vector2(318, 20), Color.White);
                    spriteBatch.DrawString(spriteFont1, "Cards are ranked, from highest to lowest: \n      Ace, King, Queen, Jack, 10, 9, 8, 7, 6, 5, 4, 3, 2, Ace\n      The Ace can count as either low or high.\n" +
                        "\nPlace your bet by clicking on the BET buttons and then hit DEAL.\n" +
                        "\nSelect the cards to discard and then DRAW to get new cards.\n" +
                        "\nYour new hand is then evaluated based on the hand you're\nholding and your Bankroll will be increased by the number of\ncredits listed in the following chart times what you wagered.", 
                        new Vector2(40, 65), Color.White);
                    spriteBatch.DrawString(spriteFont3, "              NEXT >", new Vector2(318, 444), Color.White);

                    break;
                case RulesState.PAGE_2:
                    spriteBatch.DrawString(spriteFont1, "Payoff Chart:", new Vector2(40, 35), Color.White);
                    spriteBatch.DrawString(spriteFont2, "ROYAL FLUSH - 400 credits\n      A straight flush with the Ace high\n      (Ten, Jack, Queen, King and Ace, all of the same suit).\n\n"+
                        "STRAIGHT FLUSH- 50 credits\n      A straight flush is when all five cards are consecutive and are of the same suit.\n\n" +
                        "FOUR OF A KIND - 25 credits\n      Four cards of the same value.\n\n" +
                        "FULL HOUSE - 8 credits\n      A three of a kind and a pair at the same time.", 
                        new Vector2(70, 90), Color.White);
                    spriteBatch.DrawString(spriteFont3, "< LAST        NEXT >", new Vector2(318, 444), Color.White);

                    break;
                case RulesState.PAGE_3:
                    spriteBatch.DrawString(spriteFont2, "FLUSH - 5 credits\n      All cards in your hand are the same suit.\n\n" +
                        "STRAIGHT - 4 credits\n      All five cards are consecutive.\n\n" +
                        "THREE OF A KIND - 3 credits\n      Three cards of the same value.\n\n" +
                        "TWO PAIR - 2 credits\n      Two pairs of cards of any differing values.\n\n" +
                        "A PAIR (Jacks or Better) - 1 credit, or even money\n      Two cards in your hand are the same value, but they must be Jacks or higher!",
                        new Vector2(70, 50), Color.White);
                    spriteBatch.DrawString(spriteFont3, "< LAST        PLAY >", new Vector2(318, 444), Color.White);
                    break;
            }            
        }

        /* drawLose() is the screen that switches in when the user has no credits left
         * and they are going to be asked to play again.
         */
        public void drawLose()
        {
            // Shows the hand and totals from the round that emptied the bankroll; Update waits for
            // P on this screen.
            spriteBatch.DrawString(hugeFont, "You Lose!", new Vector2(280, 130), Color.White);
            spriteBatch.DrawString(spriteFont1, "Do you want to PLAY again? ", new Vector2(240, 200), Color.White);
            drawTheCards();
            drawCredits();
            
        }
        /* drawWin() shows the winning screen with the logo, the hand and the credits.
         */
        public void drawWin()
        {
            // Reached only by cashing out with C; drawTheCards shows the hand Update set on that
            // key.
            spriteBatch.Draw(logoTexture, new Vector2(115, -5), Color.White);
            spriteBatch.DrawString(hugeFont, "You WIN!", new Vector2(280, 15), Color.White);
            drawTheCards();
            drawCredits();
        }

        public void drawCredits()
        {
            // Single line of credit text along the bottom of the end screens.
            spriteBatch.DrawString(spriteFont3, "Zentator's Video Poker, by Alex Rowan. " +
                "Example University, COSC 324.SG1, Fall 2011.", new Vector2(40, 430), Color.White);
        }

    }

}
