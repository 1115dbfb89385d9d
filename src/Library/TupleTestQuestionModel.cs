/*
 * Holds the questions that matched a search alongside the question links already attached to a
 * test, so the search methods can return both lists in one object; either list may be null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RedSheetDataLayer.Models;

namespace RedSheetDataLayer.Library
{
    public class TupleTestQuestionModel
    {
        private List<QuestionModel> _Question;
        private List<TestQuestionModel> _TestQuestion;

        public List<QuestionModel> AllQuestionModel
        {
            get { return _Question; }
            set { _Question = value; }
        }
        public List<TestQuestionModel> SelectedQuestionModel
        {
            get { return _TestQuestion; }
            set { _TestQuestion = value; }
        }
    }
}
