-- Schema of the Vocabulary Builder database (QuadeTiaVocab.s3db); DBMManager.CreateDatabase runs it on a new file.
-- Flags are stored as 0/1, ExamDate as text 'yyyy-MM-dd HH:mm:ss'.
CREATE TABLE dictionary (
    Word            VARCHAR(50)  NOT NULL PRIMARY KEY,
    PartsOfSpeech   VARCHAR(50)  NOT NULL DEFAULT '',
    Explanation     VARCHAR(255) NOT NULL DEFAULT '',
    ExampleSentence VARCHAR(255) NOT NULL DEFAULT '',
    IsLearned       BOOLEAN      NOT NULL DEFAULT 0,
    IsFavourite     BOOLEAN      NOT NULL DEFAULT 0,
    IsIgnored       BOOLEAN      NOT NULL DEFAULT 0
);

CREATE TABLE examHistory (
    ID               INTEGER  PRIMARY KEY AUTOINCREMENT,
    ExamDate         DATETIME NOT NULL,
    NumberCorrected  INTEGER  NOT NULL DEFAULT 0,
    NumberQuestioned INTEGER  NOT NULL DEFAULT 0,
    ResultHTML       TEXT     NOT NULL DEFAULT '',
    Scored           REAL     NOT NULL DEFAULT 0,
    LearnedWordCount INTEGER  NOT NULL DEFAULT 0
);

CREATE TABLE examWords (
    ExamID INTEGER     NOT NULL,
    Word   VARCHAR(50) NOT NULL
);
