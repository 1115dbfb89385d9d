/*
 * Carries the report that Score.GetUserScore builds: the rows of the procedure's first result set,
 * plus monochronic and polychronic calculation rows split into Critical, Strategic, Acquisition
 * and Leverage lists. It is a plain holder of properties over private backing fields, with no
 * logic of its own. Every list starts null and is filled only when GetUserScore finishes without
 * an exception, so readers should check for null.
 */
using RedSheetDataLayer.DAL.Context;
using RedSheetDataLayer.DAL.EntityModel;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;

namespace RedSheetDataLayer.Library
{
     public class UserReports
     {
          /// <summary>
          /// Rows of the first result set, kept in the order they were read.
          /// </summary>
          List<GetUserScore_Result> _UserScore;
          /// <summary>
          /// Each of the four monochronic lists holds the rows whose GroupType equals its named
          /// value exactly, so a row appears in at most one of them.
          /// </summary>
          List<GetUserScoreMonochronicCalculation_Result> _UserScoreMonochronicCalculationCritical;
          List<GetUserScoreMonochronicCalculation_Result> _UserScoreMonochronicCalculationStrategic;
          List<GetUserScoreMonochronicCalculation_Result> _UserScoreMonochronicCalculationAcquisition;
          List<GetUserScoreMonochronicCalculation_Result> _UserScoreMonochronicCalculationLeverage;
          /// <summary>
          /// The four polychronic lists follow the same GroupType split as the monochronic ones.
          /// </summary>
          List<GetUserScorePolychronicCalculation_Result> _UserScorePolychronicCalculationCritical;
          List<GetUserScorePolychronicCalculation_Result> _UserScorePolychronicCalculationStrategic;
          List<GetUserScorePolychronicCalculation_Result> _UserScorePolychronicCalculationAcquisition;
          List<GetUserScorePolychronicCalculation_Result> _UserScorePolychronicCalculationLeverage;
          /// <summary>
          /// Each setter stores the given reference as is, null included, so changes to that list
          /// later show through the property.
          /// </summary>
          public List<GetUserScore_Result> UserScore { get => _UserScore; set => _UserScore = value; }
          public List<GetUserScoreMonochronicCalculation_Result> UserScoreMonochronicCalculationCritical { get => _UserScoreMonochronicCalculationCritical; set => _UserScoreMonochronicCalculationCritical = value; }
          public List<GetUserScoreMonochronicCalculation_Result> UserScoreMonochronicCalculationStrategic { get => _UserScoreMonochronicCalculationStrategic; set => _UserScoreMonochronicCalculationStrategic = value; }
          public List<GetUserScoreMonochronicCalculation_Result> UserScoreMonochronicCalculationAcquisition { get => _UserScoreMonochronicCalculationAcquisition; set => _UserScoreMonochronicCalculationAcquisition = value; }
          public List<GetUserScoreMonochronicCalculation_Result> UserScoreMonochronicCalculationLeverage { get => _UserScoreMonochronicCalculationLeverage; set => _UserScoreMonochronicCalculationLeverage = value; }
          public List<GetUserScorePolychronicCalculation_Result> UserScorePolychronicCalculationCritical { get => _UserScorePolychronicCalculationCritical; set => _UserScorePolychronicCalculationCritical = value; }
          public List<GetUserScorePolychronicCalculation_Result> UserScorePolychronicCalculationStrategic { get => _UserScorePolychronicCalculationStrategic; set => _UserScorePolychronicCalculationStrategic = value; }
          public List<GetUserScorePolychronicCalculation_Result> UserScorePolychronicCalculationAcquisition { get => _UserScorePolychronicCalculationAcquisition; set => _UserScorePolychronicCalculationAcquisition = value; }
          public List<GetUserScorePolychronicCalculation_Result> UserScorePolychronicCalculationLeverage { get => _UserScorePolychronicCalculationLeverage; set => _UserScorePolychronicCalculationLeverage = value; }



     }
}
