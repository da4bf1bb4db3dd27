-- The program's own settings: one table with one row, read and written by GoodsExchange.SwapSettings.
CREATE TABLE SwapSettings (
    Id INT NOT NULL PRIMARY KEY,
    FirstValue INT NOT NULL,
    SecondValue INT NOT NULL,
    ThirdValue INT NOT NULL,
    DniDoCenStalych INT NOT NULL,
    Precyzja INT NOT NULL
);

INSERT INTO SwapSettings (Id, FirstValue, SecondValue, ThirdValue, DniDoCenStalych, Precyzja) VALUES (1, 0, 0, 0, 0, 2);
