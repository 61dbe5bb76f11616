using System.Collections.Generic;
using QuadeTia.Vocab.Domain.BOs.Entities;
namespace QuadeTia.Vocab.Domain.BOs.DTOs
{
    /// <summary>
    /// Outcome of one finished quiz, carrying a rendered HTML table plus word lists split by
    /// correctness.
    /// </summary>
    public class TestResult
    {
        /// <summary>
        /// The html table of result have:
        /// 1- word
        /// 2- candidate answer column 
        /// 3- correct answer
        /// </summary>
        public string ResultHTML { get; set; }
        /// <summary>
        /// Holds words answered correctly; together with WrongAnsweredWords it covers the answered
        /// questions.
        /// </summary>
        public List<string> CorrectedWords{get;set;}
        public List<string> WrongAnsweredWords{get;set;}

        /// <summary>
        /// Score of 100 = (if test has negative mark then result will subtract it )
        /// </summary>
        public decimal Score{get;set;}
     
    }
}
