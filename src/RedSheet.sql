-- The RedSheet database for SQLite: one table for each set of the entity model, and the two
-- tables that the procedures read and write (GlobalMeans, tblGroupWiseCalculation).
CREATE TABLE Groups (
    groupId INTEGER PRIMARY KEY AUTOINCREMENT,
    groupName nvarchar(200),
    isActive bit,
    CurrentMean decimal(18,4),
    StDev decimal(18,4),
    SortOrder int,
    ACEMAPSortOrder int
);

CREATE TABLE QuestionTypes (
    questionTypeId INTEGER PRIMARY KEY AUTOINCREMENT,
    type nvarchar(100),
    value decimal(18,2),
    isActive bit
);

CREATE TABLE Questions (
    questionId INTEGER PRIMARY KEY AUTOINCREMENT,
    groupId int REFERENCES Groups (groupId),
    question1 nvarchar(4000),
    questionTypeId int REFERENCES QuestionTypes (questionTypeId),
    isActive bit,
    createdDate datetime,
    lastUpdated datetime,
    createdBy nvarchar(128),
    updatedBy nvarchar(128)
);

CREATE TABLE Tests (
    testId INTEGER PRIMARY KEY AUTOINCREMENT,
    TestName nvarchar(200),
    isActive bit,
    createDate datetime,
    updatedDate datetime
);

CREATE TABLE TestQuestions (
    TestQuestionId INTEGER PRIMARY KEY AUTOINCREMENT,
    TestId int REFERENCES Tests (testId),
    QuestionId integer REFERENCES Questions (questionId)
);

CREATE TABLE TestSets (
    testSetId INTEGER PRIMARY KEY AUTOINCREMENT,
    testId int REFERENCES Tests (testId),
    startDate datetime,
    endDate datetime,
    createdDate datetime,
    createdBy nvarchar(128)
);

CREATE TABLE UserTypes (
    userTypeId INTEGER PRIMARY KEY AUTOINCREMENT,
    typeName nvarchar(100)
);

CREATE TABLE Users (
    userId INTEGER PRIMARY KEY AUTOINCREMENT,
    globalId uniqueidentifier,
    createdDate datetime,
    createdBy nvarchar(128),
    updateDate datetime,
    updatedBy nvarchar(128),
    userTypeId int,
    AspNetUserId nvarchar(128)
);

CREATE TABLE UserTests (
    userTestId INTEGER PRIMARY KEY AUTOINCREMENT,
    userId integer REFERENCES Users (userId),
    testSetId integer REFERENCES TestSets (testSetId),
    isTestTaken bit,
    isTestCompleted bit,
    testTekenDate datetime,
    testDurationMin int,
    Pdfpath nvarchar(400),
    IsGenrate bit
);

CREATE TABLE Scores (
    scoreId INTEGER PRIMARY KEY AUTOINCREMENT,
    testSetId integer,
    questionId integer,
    score1 decimal(18,2),
    userTestId integer
);

CREATE TABLE GlobalMeans (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    userId integer,
    groupId int,
    testSetId integer,
    avgScore decimal(18,4),
    CandidateNumber int
);

CREATE TABLE tblGroupWiseCalculation (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    GroupType nvarchar(50),
    GroupId integer,
    HighVal nvarchar(4000),
    MidVal nvarchar(4000),
    LowVal nvarchar(4000),
    isPolychronic bit
);
