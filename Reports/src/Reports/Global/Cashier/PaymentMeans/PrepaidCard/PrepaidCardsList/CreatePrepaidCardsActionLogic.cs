/*
 * Drives the create-cards dialog around a shared CreatePrepaidCardsBean. Call fills the bean with
 * defaults and limits from the server config, shows the form without blocking, and starts an
 * asynchronous currency load. CurrencyLoadingCompleted then fills the currency combo. When the
 * bean's CreateCards delegate is invoked, CreateCards copies the user's input into
 * createPrepaidCardsArgs and sends an asynchronous creation request. PrepaidCardsCreationFinished
 * reports a series conflict or stores any exported file content. Both callbacks end by invoking
 * the bean's update delegate, if one is set, with a success flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Documents;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class CreatePrepaidCardsActionLogic
    {
        private readonly CreatePrepaidCardsBean bean;
        private readonly string caption;
        private readonly BLCreatePrepaidCardsArgs createPrepaidCardsArgs;
        private readonly IServer server;
        private const string ERROR_MESSAGE_BEGIN = "You cannot create new cards in existing series with different nominal or expiration date.\n";
        private const string ERROR_MESSAGE_END_WITH_DATE = "Existing series {0} has nominal {1} and expiration date {2}.";
        private const string ERROR_MESSAGE_END_WITHOUT_DATE = "Existing series {0} has nominal {1} and no expiration date.";
        private const int MIN_CARDS_IN_TRANSACTION = 1;
        private const int AVAILABLE_YEARS_INTERVAL = 100;

        public CreatePrepaidCardsActionLogic( IServer server, String caption )
        {
            this.server = server;
            bean = new CreatePrepaidCardsBean();
            // This subscription is the only route into CreateCards, and through the bean's
            // reference it keeps this instance reachable after Call returns.
            bean.CreateCards += CreateCards;
            this.caption = caption;
            // The args object supplies the initial quantity, year and expiration-date flag read in
            // Call, and is reused to carry the user's input in CreateCards.
            createPrepaidCardsArgs = new BLCreatePrepaidCardsArgs( server );
        }

        public void Call()
        {
            bean.Quantity = createPrepaidCardsArgs.Quantity;
            bean.Year = createPrepaidCardsArgs.Year;
            bean.EmptyExpirationDate = createPrepaidCardsArgs.EmptyExpirationDate;
            BLPrepaidCardsConfig prepaidCardsConfig = SessionDataCache.Instance[ server ].PrepaidCardsConfig;
            // A missing config aborts before the form is built or shown.
            if ( prepaidCardsConfig == null )
            {
                throw new TorsatraException( "Can't load prepaid cards config from server" );
            }
            bean.MinCardsInTransaction = MIN_CARDS_IN_TRANSACTION;
            bean.MaxCardsInTransaction = prepaidCardsConfig.MaxCardsInTransaction;
            bean.SeriesMask = prepaidCardsConfig.SeriesMaskData;
            bean.MinYear = createPrepaidCardsArgs.Year;
            // The year range runs from the default year to 100 years later; a default year Y gives
            // MaxYear Y + 100.
            bean.MaxYear = bean.MinYear + AVAILABLE_YEARS_INTERVAL;
            IDictionary< BLBaseGUID, String > months = AllDictionaries.Instance.GetDictionary( "DYID_MONTHS", server );
            bean.Months = ComboHelper.CreateComboDictionaryItems( months );
            Control prepaidCardsForm = new PrepaidCardsForm( bean );
            prepaidCardsForm.Text = caption;
            // Show is non-modal, so Call returns at once and the currency combo is filled later,
            // when the asynchronous load below completes.
            prepaidCardsForm.Show();
            // Asks for the currencies allowed for the prepaid-card payment system; the answer
            // arrives in CurrencyLoadingCompleted.
            SimplifiedServiceCall.AsyncCall( MethodIdCM.GET_CURRENCIES_FOR_PAYMENT_SYSTEM, server,
                                             new object[]
                                                 {
                                                     TLConverter.PrepareGuid( SessionDataCache.Instance[ server ].Constants.Paymentsystem.PrepaidCard )
                                                 }, CurrencyLoadingCompleted );
        }

        private void CurrencyLoadingCompleted( object sender, AsyncCallEventArgs eventArgs )
        {
            if ( eventArgs.IsLoaded )
            {
                //dictionary currencies of prepaid card payment system
                BLBaseGUID defaultCurrency = SessionDataCache.Instance[ server ].Options.DefaultCurrencyId;
                IDictionary< BLBaseGUID, String > currencyDictionary = AllDictionaries.Instance.GetDictionary( "DYID_CURRENCY", server );
                IDictionary< BLBaseGUID, String > allowedCurrencyDictionary = new Dictionary< BLBaseGUID, String >();
                // Single requires exactly one BLGUIDList in the result. Each GUID is looked up in
                // the full currency dictionary, which throws if a currency is unknown, and Add
                // throws on a duplicate GUID.
                foreach ( BLBaseGUID guid in eventArgs.Objects.Cast< BLGUIDList >().Single() )
                {
                    BLBaseGUID value = new BLBaseGUID( guid );
                    allowedCurrencyDictionary.Add( value, currencyDictionary[ value ] );
                }
                // The configured default currency must be among the allowed ones; otherwise this
                // throws and Currencies is never set.
                if ( allowedCurrencyDictionary.ContainsKey( defaultCurrency ) == false )
                {
                    throw new TorsatraException( "Default currency for prepaid card payment system not found" );
                }
                bean.Currencies = ComboHelper.CreateComboDictionaryItems( allowedCurrencyDictionary );
            }
            // Invoked even when loading failed, passing false, so a subscriber hears about
            // failures as well.
            if ( bean.UpdateGUIAfterLoading != null )
            {
                bean.UpdateGUIAfterLoading( eventArgs.IsLoaded );
            }
        }

        private void CreateCards()
        {
            // Zero and negative prices are rejected before any argument is changed or any call is
            // made.
            if ( bean.Price <= decimal.Zero )
            {
                throw new InvalidUserInputDataException( "Price must be positive" );
            }
            BLBaseGUID currency = ComboHelper.GetComboDictionaryItemKey( bean.Currencies );
            BLBaseGUID month = ComboHelper.GetComboDictionaryItemKey( bean.Months );
            createPrepaidCardsArgs.SetCurrencyId( currency );
            // Export is requested exactly when a file path was set on the bean; a null path means
            // no file content is requested.
            createPrepaidCardsArgs.SetExportToFile( bean.FilePath != null );
            createPrepaidCardsArgs.SetNominalPrice( new Money( bean.Price, null, false ) );
            createPrepaidCardsArgs.SetSeries( bean.Series );
            createPrepaidCardsArgs.EmptyExpirationDate = bean.EmptyExpirationDate;
            createPrepaidCardsArgs.Quantity = bean.Quantity;
            createPrepaidCardsArgs.Year = bean.Year;
            createPrepaidCardsArgs.Month.Selected = month;
            SimplifiedServiceCall.AsyncCall( MethodIdCM.CREATE_PREPAID_CARDS, server,
                                             new object[] { createPrepaidCardsArgs.CreateTransport() }, PrepaidCardsCreationFinished );
        }

        private void PrepaidCardsCreationFinished( object sender, AsyncCallEventArgs eventArgs )
        {
            Boolean callResult = eventArgs.IsLoaded;
            if ( callResult )
            {
                // Only the first returned object is used as the creation result.
                BLCreatePrepaidCardsResult result = CollectionUtils.GetFirstElement< BLCreatePrepaidCardsResult >( eventArgs.Objects );
                callResult = result.Success;
                if ( callResult == false )
                {
                    // The date is formatted as MM/yyyy before the template is chosen; the no-date
                    // template simply ignores this third argument.
                    String expirationDateString = TimeZoneManager.Instance.GetLocal( result.ExpirationDate ).ToString( "MM/yyyy" );
                    // ExpirationDate equal to DateTime.MinValue marks a series without expiry and
                    // selects the shorter message; the placeholders are series, nominal and date.
                    MessageHelper.ShowErrorMessage( String.Format( ERROR_MESSAGE_BEGIN +
                                                                   ( result.ExpirationDate == DateTime.MinValue
                                                                         ? ERROR_MESSAGE_END_WITHOUT_DATE
                                                                         : ERROR_MESSAGE_END_WITH_DATE ),
                                                                   result.Series, result.NominalPrice, expirationDateString ) );
                }
                else if ( bean.FilePath != null )
                {
                    // File content is stored only after a successful creation for which a path was
                    // set.
                    BLStoredFileContent fileContent = result.FileContent;
                    bean.FileContent = fileContent.Content;
                }
            }
            // callResult is false if the call failed or the server reported a conflict, and the
            // delegate receives that combined outcome.
            if ( bean.UpdateGUIAfterPrepaidCardsCreation != null )
            {
                bean.UpdateGUIAfterPrepaidCardsCreation( callResult );
            }
        }
    }
}
