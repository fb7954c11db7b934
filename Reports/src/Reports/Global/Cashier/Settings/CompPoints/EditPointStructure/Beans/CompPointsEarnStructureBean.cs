/*
 * Shared base for comp-point earn structures: a name, a default flag, a structure type and
 * contiguous rake ranges, each paired with a point value, converted to and from
 * TCompPointsEarnStructure. Ranges live in two lists. rangesAndValues is what CreateTransport and
 * RangesAndValues use, while rangesForEdit is a working copy that InitRangesForEdit must build
 * before AddRange, RemoveRange, UpdateRange or Ranges are used. UpdateRangesAfterEdit commits the
 * working copy. Each range's To sits RANGE_STEP below the next range's From, and the last range is
 * open-ended with To of -1.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans
{
    internal abstract class CompPointsEarnStructureBean : ITransportable<TCompPointsEarnStructure>, IBizObjectVerificator
    {
        private const string EMPTY_NAME_MESSAGE = "Point structure name can't be empty.";
        private const string NEW_STRUCTURE_NAME = "New point structure";
        private const string NO_STRUCTURE_NAME = "   * noname *";
        /// <summary>
        /// Callers pass the range group label as {0} and the structure name as {1}.
        /// </summary>
        protected const string RANGE_ERROR_FORMAT = "Point structure '{1}' has incorrect {0} range values. 'To' value must be greater than 'From' value.";
        protected const string FILTER_ERROR_FORMAT = "Filter '{0}' is empty for the point structure '{1}'.";
        
        private readonly BLBaseGUID structureType;
        protected string name;
        /// <summary>
        /// Working copy of the ranges; it stays null until InitRangesForEdit runs.
        /// </summary>
        private List<RangeAndValueBean> rangesForEdit;


        /// <summary>
        /// Gap between one range's To and the next range's From, e.g. 99.9999 followed by 100.
        /// </summary>
        private static readonly decimal RANGE_STEP = 0.0001m;

        private List<RangeAndValueBean> rangesAndValues = new List<RangeAndValueBean>();

        protected CompPointsEarnStructureBean(BLBaseGUID structureType)
        {
            name = NEW_STRUCTURE_NAME;
            IsDefault = false;
            this.structureType = structureType;
            CreateNewRangesList();
        }

        protected CompPointsEarnStructureBean(TCompPointsEarnStructure transport)
        {
            IsDefault = transport.defaultStructure;
            name = transport.name;
            structureType = new BLBaseGUID(transport.structureType);
            CreateRangesList(transport.stakes);
        }

        /// <summary>
        /// Seeds one range starting at 0.0001, worth 0 points, with To and AndMoreValue of -1 to
        /// mark it open-ended.
        /// </summary>
        private void CreateNewRangesList()
        {
            const int actualRangeTo = -1;
            var rangeConditions = new BLCompPointsEarnStructureRakeRange
            {
                From = 0.0001M,
                To = actualRangeTo,
                AndMoreValue = actualRangeTo,
                UseValueAndMoreToStringFormat = true,
            };
            rangesAndValues.Add(new RangeAndValueBean(rangeConditions, 0));
        }

        /// <summary>
        /// Stakes store only each range's start (high) and its value (low), and each end is rebuilt
        /// from the next start. For example, highs of 0.0001, 100 and 500 give 0.0001–99.9999,
        /// 100–499.9999, and 500 open-ended (To -1). A null high becomes RANGE_STEP.
        /// </summary>
        private void CreateRangesList(TDecimalRange[] rangesArray)
        {
            for (var i = 0; i < rangesArray.Length; i++)
            {
                decimal? rangeTo;
                if (i == rangesArray.Length - 1)
                {
                    rangeTo = -1;
                }
                else
                {
                    var nextFrom = rangesArray[i + 1].high.GetDecimalNullable() ?? RANGE_STEP;
                    rangeTo = nextFrom - RANGE_STEP;
                }

                var range = new BLCompPointsEarnStructureRakeRange
                {
                    From = rangesArray[i].high.GetDecimalNullable() ?? RANGE_STEP,
                    To = rangeTo,
                    AndMoreValue = -1,
                    UseValueAndMoreToStringFormat = true
                };
                var value = rangesArray[i].low.GetDecimal();
                rangesAndValues.Add(new RangeAndValueBean(range, value));
            }
        }

        /// <summary>
        /// Inverse of CreateRangesList: only From and Value are written, in list order, so that
        /// order decides the end each range gets when it is loaded again.
        /// </summary>
        private static TDecimalRange[] PrepareRangesList(IList<RangeAndValueBean> rangesAndValues)
        {
            var length = rangesAndValues.Count;
            var ranges = new TDecimalRange[length];

            for (var i = 0; i < length; i++)
            {
                ranges[i] = new TDecimalRange
                {
                    high = rangesAndValues[i].Range.From.PrepareDecimal(),
                    low = rangesAndValues[i].Value.PrepareDecimal(),
                };
            }

            return ranges;
        }

        /// <summary>
        /// Rebuilds the working copy by cloning each committed entry; the edit methods and Ranges
        /// read rangesForEdit, so this must run first.
        /// </summary>
        public void InitRangesForEdit()
        {
            rangesForEdit = new List<RangeAndValueBean>();
            foreach (var rangeAndValue in rangesAndValues)
            {
                rangesForEdit.Add(rangeAndValue.Clone());
            }

        }

        /// <summary>
        /// Assigns the working list itself, so both fields refer to one list until
        /// InitRangesForEdit builds a new copy.
        /// </summary>
        public void UpdateRangesAfterEdit()
        {
            rangesAndValues = rangesForEdit;
        }

        /// <summary>
        /// Splits off a new open-ended range one unit above the start of the last range, using
        /// BaseRange's sort order. A last range starting at 500 becomes 500–500.9999, and the new
        /// range starts at 501 with value 0. Throws if the working list is empty.
        /// </summary>
        public BaseRange<decimal> AddRange()
        {
            const int step = 1;
            var lastItem = GetLastRange();
            var newRange = new BLCompPointsEarnStructureRakeRange
            {
                From = lastItem.From + step,
                UseValueAndMoreToStringFormat = true
            };
            lastItem.To = lastItem.From + step - RANGE_STEP;

            newRange.AndMoreValue = -1;
            newRange.To = -1;
            // Single throws unless exactly one working entry equals lastItem.
            rangesForEdit.Single(range => range.Range.Equals(lastItem)).Range = lastItem;
            rangesForEdit.Add(new RangeAndValueBean(newRange, 0));
            return newRange;
        }

        /// <summary>
        /// The loop stops before the last sorted entry, so the open-ended range is never removed,
        /// and an unmatched range changes nothing. A match at sorted index i hands its From to the
        /// following range and removes index i of rangesForEdit, which relies on the working list
        /// being in sorted order.
        /// </summary>
        public void RemoveRange(BaseRange<decimal> range)
        {
            var list = new List<BaseRange<decimal>>(rangesForEdit.Select(editRange => editRange.Range));
            list.Sort();
            for (var i = 0; i < list.Count - 1; i++)
            {
                if (list[i].Equals(range))
                {
                    list[i + 1].From = range.From;
                    rangesForEdit.RemoveAt(i);
                    break;
                }
            }
        }

        private BaseRange<decimal> GetLastRange()
        {
            var list = new List<BaseRange<decimal>>(rangesForEdit.Select(range => range.Range));
            list.Sort();
            return list[list.Count - 1];
        }

        /// <summary>
        /// index addresses the working list in stored order and needs a following entry. If to is
        /// below the current From, or at or above a closed next range's To, an error is shown and
        /// nothing changes. Otherwise a to of 199.9999 sets the current To and moves the next From
        /// to 200.
        /// </summary>
        public void UpdateRange(int index, decimal to)
        {
            var list = new List<BaseRange<decimal>>(rangesForEdit.Select(range => range.Range));
            var currentItem = list[index];
            var nextItem = list[index + 1];

            if (to < currentItem.From)
            {
                MessageHelper.ShowErrorMessage(Com.Torsatra.ServiceManager.Reports.Properties.Resources.RANGE_CONDITIONS_FROM_VALUE);
                return;
            }
            if (to >= nextItem.To && nextItem.To != -1)
            {
                MessageHelper.ShowErrorMessage(Com.Torsatra.ServiceManager.Reports.Properties.Resources.RANGE_CONDITIONS_TO_VALUE);
                return;
            }

            rangesForEdit.Single(range => range.Range.Equals(currentItem)).Range.To = to;
            
            currentItem.To = to;
            rangesForEdit.Single(range => range.Range.Equals(nextItem)).Range.From = currentItem.To + RANGE_STEP;
            nextItem.From = currentItem.To + RANGE_STEP;
        }

        /// <summary>
        /// Serialises the committed ranges, not the working copy, so edits that have not been
        /// committed are left out.
        /// </summary>
        public virtual TCompPointsEarnStructure CreateTransport()
        {
            return new TCompPointsEarnStructure
            {
                structureType = structureType.PrepareGuid(),
                defaultStructure = IsDefault,
                name = name.PrepareString(),
                stakes = PrepareRangesList(new List<RangeAndValueBean>(rangesAndValues)),
            };
        }

        /// <summary>
        /// Returns a mutable list, so overrides can append their own errors to it.
        /// </summary>
        public virtual ICollection<string> Verify()
        {
            ICollection<string> errors = new List<string>();

            if (StringUtils.IsTrimmedEmptyString(name))
            {
                errors.Add(EMPTY_NAME_MESSAGE);
            }

            return errors;
        }

        public ICollection<BaseRange<decimal>> Ranges => rangesForEdit.Select(range => range.Range).ToList();

        /// <summary>
        /// ToDictionary throws if two committed ranges are equal.
        /// </summary>
        public IDictionary<BaseRange<decimal>, RangeAndValueBean> RangesAndValues => rangesAndValues.ToDictionary(range => range.Range,
            range => range);

        /// <summary>
        /// Replaces the committed entries in place. The list is cleared before copying, so passing
        /// rangesAndValues itself leaves it empty.
        /// </summary>
        public void SetRangesAndValues(ICollection<RangeAndValueBean> ranges)
        {
            rangesAndValues.Clear();
            foreach (var range in ranges)
            {
                rangesAndValues.Add(range);
            }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool IsDefault { get; }

        public override string ToString()
        {
            return StringUtils.IsTrimmedEmptyString(name) ? NO_STRUCTURE_NAME : name;
        }
    }
}
