/*
 * Carries one score row linking a test set, question, chosen option and user to a decimal score.
 */
using System.Runtime.Serialization;


namespace RedSheetDataLayer.Models
{
    [DataContract]
    public class ScoreModel
    {

        [DataMember]
        public int scoreId { get; set; }

        [DataMember]
        public int? testSetId { get; set; }

        [DataMember]
        public int? questionId { get; set; }

        /// <summary>
        /// Nullable like every key here, so a score can be sent with no option recorded.
        /// </summary>
        [DataMember]
        public int? option { get; set; }

        [DataMember]
        public int? userId { get; set; }

        [DataMember]
        public int? userTestId { get; set; }

        /// <summary>
        /// Nullable decimal, so a missing score stays distinct from 0.
        /// </summary>
        [DataMember]
        public decimal? score { get; set; }
    }
}
