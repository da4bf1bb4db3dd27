-- The program's own settings: one table with one row, read and written by GoodsExchange.SwapSettings.
CREATE TABLE SwapSettings (
    Id INT NOT NULL PRIMARY KEY,
    SourceWarehouseId INT NOT NULL,
    IssueCategoryId INT NOT NULL,
    ReceiptCategoryId INT NOT NULL,
    DniDoCenStalych INT NOT NULL,
    Precyzja INT NOT NULL
);

INSERT INTO SwapSettings (Id, SourceWarehouseId, IssueCategoryId, ReceiptCategoryId, DniDoCenStalych, Precyzja) VALUES (1, 0, 0, 0, 0, 2);
