/*
 * Serves the Reports UI texts as fixed string properties and its images as bitmaps created on
 * first use. Text properties return their literals directly. Image properties pass their own name
 * and a size to GetImage, which creates the bitmap once, stores it in a shared dictionary and
 * returns that same object from then on. Some texts are format patterns or suffixes that callers
 * must complete.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Com.Torsatra.ServiceManager.Reports.Properties
{
    /// <summary>
    /// Texts and images of the Reports part. The images are blank placeholders of their size.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Cache of created bitmaps, keyed by property name. Entries are only added, never removed
        /// or replaced, so it holds at most the eleven images below.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

        /// <summary>
        /// Each text property returns its literal on every read; nothing is loaded at run time.
        /// </summary>
        internal static string ACTION_TIMEOUT_CANT_BE_NULL => "Action timeout can't be empty.";
        internal static string ACTIVATION_ACTION => "Do you want to activate the selected items?";
        internal static string ALL => "All";
        internal static string ALLOW_CHAT => "allow chat";
        internal static string AMOUNT_MUST_BE_POSITIVE => "Amount must be positive.";
        internal static string AVAILABLE_CURRENCIES_CANT_BE_EMPTY => "Available currencies can't be empty.";
        internal static string BM_ADJUSTMENT => "Bonus money adjustment";
        internal static string CANCEL => "Cancel";
        /// <summary>
        /// Begins with a space because it is a suffix for a field name. For example, "Stake"
        /// followed by this text reads "Stake can't be less than the value in the previous level."
        /// </summary>
        internal static string CANNOT_BE_LESS_VALUE_IN_PREVIOUS_LEVEL => " can't be less than the value in the previous level.";
        /// <summary>
        /// Another suffix with a leading space: "Amount" followed by it gives "Amount can't be
        /// empty."
        /// </summary>
        internal static string CANT_BE_EMPTY => " can't be empty.";
        internal static string CASH_ADJUSTMENT => "Cash adjustment";
        internal static string CLOSE_REMOTE_GAME_SESSION => "Close remote game session";
        internal static string CREATE_MEDAL => "Create medal";
        internal static string CREATE_TOURNAMENT_JACKPOT => "Create tournament jackpot";
        internal static string DEFAULT => "Default";
        internal static string DEFAULT_SETTINGS => "Default settings";
        internal static string DISABLE_SETTINGS => "Disable settings";
        /// <summary>
        /// Lower case, like ENABLED, so it can sit inside a sentence.
        /// </summary>
        internal static string DISABLED => "disabled";
        internal static string DISALLOW_CHAT => "disallow chat";
        /// <summary>
        /// A string.Format pattern with one slot. With ALLOW_CHAT as {0}, it gives "Do you want to
        /// allow chat for the selected players?"
        /// </summary>
        internal static string DO_YOU_WANT_FOR_SELECTED_PLAYERS => "Do you want to {0} for the selected players?";
        internal static string EACH_PLAYER_CAN_USE => "Each player can use it {0}.";
        internal static string EDIT_MEDAL_DIALOG => "Edit medal";
        internal static string EDIT_PAYMENT_SYSTEM_FORM_CAPTION => "Edit payment system: {0}";
        internal static string EDIT_SETTING => "Edit setting";
        internal static string EDIT_TOURNAMENT_JACKPOT => "Edit tournament jackpot";
        internal static string ENABLE_SETTINGS => "Enable settings";
        internal static string ENABLED => "enabled";
        internal static string ERR_LOAD_DETAILED_HAND_HISTORY => "The detailed hand history could not be loaded.";
        internal static string FILE_SIZE_IS_TOO_LARGE => "The file is too large.";
        /// <summary>
        /// Two slots, {0} and {1}. Passing only one argument makes string.Format throw a
        /// FormatException.
        /// </summary>
        internal static string HAS_NO_CAMPAIGNS_TO_REFER => "{0} has no campaigns to refer a {1}.";
        internal static string HOUSE => "House";
        internal static string INCREASE_AMOUNT_TO_INITIAL_AMOUNT => "The {0} amount is less than the initial amount. Do you want to increase it to the initial amount?";
        internal static string INVISIBLE_ON_SITE => "Invisible on site";
        internal static string KICK_INACTIVE_SETTINGS_BOOST => "Kick from boost after {0} minutes of inactivity";
        internal static string KICK_INACTIVE_SETTINGS_BOOST_TOOLTIP => "A player inactive for {0} minutes is kicked from the boost.";
        /// <summary>
        /// {0} is the minutes and {1} the hands. For example, 5 and 10 give "A player inactive for
        /// 5 minutes or 10 hands is kicked from the table."
        /// </summary>
        internal static string KICK_INACTIVE_SETTINGS_TOOLTIP => "A player inactive for {0} minutes or {1} hands is kicked from the table.";
        internal static string LOW_STAKE_MUST_BE_LESS_HIGH_STAKE => "Low stake must be less than high stake.";
        internal static string MANUAL_DEPOSIT_IS_CANCELLED => "The manual deposit is cancelled.";
        internal static string MESSAGE_FOR_PLAYERS => "Message for players";
        internal static string MIN_BUYIN_AND_MAX_BUYIN_CANT_BE_NEGATIVE => "Min buy-in and max buy-in can't be negative.";
        internal static string MIN_BUYIN_MUST_BE_LESS_MAX_BUIYIN => "Min buy-in must be less than max buy-in.";
        internal static string NOT_ENOUGH_MONEY => "Not enough money.";
        /// <summary>
        /// Shown where a value is not set; the brackets are part of the text.
        /// </summary>
        internal static string NULL_TEXT => "[Not set]";
        internal static string Q_CANCEL_REQUEST => "Do you want to cancel the request?";
        internal static string Q_CONTINUE_TOURNAMENT => "Do you want to continue the {0}?";
        internal static string Q_DEACTIVATE_PREPAID_CARDS => "Do you want to deactivate the selected prepaid cards?";
        internal static string Q_DELETE_GAME_PRESET => "Do you want to delete the game preset?";
        internal static string Q_DELETE_MEDAL => "Do you want to delete the medal {0}?";
        internal static string Q_REMOVE_AWARDS => "Do you want to remove the selected awards?";
        internal static string Q_REVERSAL_AGENT_CASHOUT => "Do you want to reverse the agent cashout?";
        /// <summary>
        /// The count goes in {0}. For example, 3 gives "Do you want to unpause 3 selected paused
        /// tournaments?"
        /// </summary>
        internal static string Q_UNPAUSE_SELECTED_PAUSED_TOURNAMENTS => "Do you want to unpause {0} selected paused tournaments?";
        internal static string QUESTION_ACTIVATE_PROMOTIONAL_CODE => "Do you want to activate the promotional code?";
        internal static string QUESTION_DEACTIVATE_PROMOTIONAL_CODE => "Do you want to deactivate the promotional code?";
        internal static string QUESTION_CLOSE_TABLE => "Do you want to close the table?";
        internal static string QUESTION_DELETE_RECORDS => "Do you want to delete the selected records?";
        internal static string QUESTION_DISABLE_TABLE_GROUP => "Do you want to disable the selected table groups?";
        internal static string QUESTION_ENABLE_TABLE_GROUP => "Do you want to enable the selected table groups?";
        internal static string QUESTION_RESTART_TRANSACTION => "Do you want to restart the transaction?";
        internal static string QUESTION_TRANSACTION_COMMIT => "Do you want to commit the transaction?";
        internal static string QUESTION_TRANSACTION_ROLLBACK => "Do you want to roll back the transaction?";
        internal static string RANGE_CONDITIONS_FROM_VALUE => "The 'from' value of the range is not valid.";
        internal static string RANGE_CONDITIONS_TO_VALUE => "The 'to' value of the range is not valid.";
        internal static string RENEW_TOKEN => "Renew token";
        internal static string RESET_ALL_GAME_GAME_MACHINES => "All game machines of the game will be reset.";
        internal static string RESET_CASH_BALANCE => "Reset cash balance";
        internal static string RESET_GAME_WARNING => "Resetting the game changes the settings of its game machines.";
        internal static string RESET_MACHINES_ONLY_GENERAL_GAME_PARAMS => "Only the general game parameters of the machines will be reset.";
        internal static string RESET_PLAY_MONEY_BALANCE => "Reset play money balance";
        /// <summary>
        /// Three slots: low bound, high bound and game name. For example, 2, 10 and "poker" give
        /// "The seats count must be from 2 to 10 for poker."
        /// </summary>
        internal static string SEATS_COUNT_CONSTRAINTS_FOR_GAME => "The seats count must be from {0} to {1} for {2}.";
        internal static string SET_ALIAS => "Set alias";
        internal static string SET_ALIAS_FOR_SELECTED_WEBMASTER => "Set alias for the affiliate {0}:";
        internal static string SET_ALIAS_FOR_SELECTED_WEBMASTERS => "Set alias for {0} selected affiliates:";
        internal static string SPECIFIC_SETTINGS => "Settings of {0}";
        internal static string STAKE_MUST_BE_POSITIVE => "Stake must be positive.";
        internal static string SUM_OF_STAKE_AND_FEE_CANT_BE_GREATER_THAN_MIN_BUYIN => "The sum of stake and fee can't be greater than the min buy-in.";
        internal static string SYSTEM => "System";
        internal static string THERE_IS_NO_ENABLED_CURRENCIES_FOR_PAYMENT_SYSTEM => "There are no enabled currencies for the payment system {0}.";
        internal static string TM_ADJUSTMENT => "Tournament money adjustment";
        /// <summary>
        /// {0} is the lower bound, which the amount must exceed.
        /// </summary>
        internal static string TOP_UP_AMOUNT_MUST_BE_GREATER_THAN => "Top-up amount must be greater than {0}.";
        internal static string UNPAUSE => "Unpause";
        internal static string VALUE_MUST_BE_POSITIVE => "Value must be positive.";
        internal static string VIEW_SETTING => "View setting";
        internal static string VISIBLE_ON_SITE => "Visible on site";

        /// <summary>
        /// Each image property passes its own name through nameof, so renaming a property also
        /// renames its cache key. All images are 16 pixels square except note_10x10.
        /// </summary>
        internal static Bitmap info => GetImage(nameof(info), 16);
        internal static Bitmap knowledgebasearticle => GetImage(nameof(knowledgebasearticle), 16);
        /// <summary>
        /// 10 pixels, matching its name. The size only takes effect on the first call for this
        /// name.
        /// </summary>
        internal static Bitmap note_10x10 => GetImage(nameof(note_10x10), 10);
        internal static Bitmap player_active => GetImage(nameof(player_active), 16);
        internal static Bitmap player_active_trusted => GetImage(nameof(player_active_trusted), 16);
        internal static Bitmap player_inactive => GetImage(nameof(player_inactive), 16);
        internal static Bitmap player_inactive_trusted => GetImage(nameof(player_inactive_trusted), 16);
        internal static Bitmap player_locked => GetImage(nameof(player_locked), 16);
        internal static Bitmap player_locked_trusted => GetImage(nameof(player_locked_trusted), 16);
        internal static Bitmap player_restricted => GetImage(nameof(player_restricted), 16);
        internal static Bitmap player_restricted_trusted => GetImage(nameof(player_restricted_trusted), 16);

        /// <summary>
        /// Returns the cached bitmap for a name, creating a size-by-size one on the first request.
        /// The key is the name alone, so a later call with the same name and a different size still
        /// gets the first bitmap. Every caller shares the returned object, so disposing it in one
        /// place affects all later users.
        /// </summary>
        private static Bitmap GetImage(string name, int size)
        {
            // The lock serializes lookup and insert on the shared dictionary. Two threads asking
            // for a new name at once therefore cannot both reach Add, which throws on a duplicate
            // key.
            lock (images)
            {
                // On a miss, the assignment inside the Add call also stores the new bitmap in
                // image, so the same object is both cached and returned.
                if (!images.TryGetValue(name, out Bitmap image))
                    images.Add(name, image = new Bitmap(size, size));
                return image;
            }
        }
    }
}
