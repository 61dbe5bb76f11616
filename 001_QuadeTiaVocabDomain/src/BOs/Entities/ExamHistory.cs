/*
 * Stored record of one exam: when it ran, the correct and asked counts, the score, the result
 * table HTML and a learned-word count.
 */
using System;

namespace QuadeTia.Vocab.Domain.BOs.Entities
{
    public class ExamHistory
    {
        public long ID { get; set; }
        public DateTime ExamDate { get; set; }
        public int NumberCorrected { get; set; }
        public int NumberQuestioned { get; set; }

        /// <summary>
        /// causing of performance impacts
        /// </summary>
        public string ResultHTML { get; set; }
        public decimal Scored { get; set; }
        public int LearnedWordCount { get; set; }
    }
}
