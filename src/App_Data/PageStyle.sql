CREATE TABLE PageStyle (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    Stylename TEXT,
    StyleUrl TEXT,
    DefaultTemplate TEXT,
    NodeTemplate TEXT,
    ShowImg TEXT,
    IsDefault INTEGER NOT NULL DEFAULT 0,
    istrue INTEGER NOT NULL DEFAULT 1
);
