-- EltaDor local database `eltador` (MariaDB standing in for MySQL), loaded by db/setup.sh.
-- Re-runnable: tables are created if missing, views replaced, procedures dropped and created again.
-- Most dates are kept as text, the way the code writes and reads them.

-- The code stores '' in numeric columns and loads reports whose fields may be empty: such values
-- become 0 instead of failing (no strict mode). Its SQL also writes "Sum (x)" with a space
-- (PortfoliowatchDAL), which parses as a function call under IGNORE_SPACE.
SET GLOBAL sql_mode = 'IGNORE_SPACE,NO_ENGINE_SUBSTITUTION';
SET SESSION sql_mode = 'IGNORE_SPACE,NO_ENGINE_SUBSTITUTION';

-- Scrip masters (downloaded from the trading server, bulk loaded; column order is read from information_schema)
CREATE TABLE IF NOT EXISTS `NSEScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `Scrip` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `BSEScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `Scrip` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
-- LookUpService finds an NSE or BSE equity by its Symbol (security toolbar); added in place on a database made before
ALTER TABLE `NSEScripMaster` ADD COLUMN IF NOT EXISTS `Symbol` VARCHAR(100) AFTER `Scrip`;
ALTER TABLE `BSEScripMaster` ADD COLUMN IF NOT EXISTS `Symbol` VARCHAR(100) AFTER `Scrip`;
-- SecurityMasterDAL.IsScripCodeExists looks a BSE scrip up by its ScripCode; last, so a master without it still loads
ALTER TABLE `BSEScripMaster` ADD COLUMN IF NOT EXISTS `ScripCode` VARCHAR(100);
-- The security list tells the securities under graded surveillance (GSM) from the others (LookUpService.GetSecurityList); last, likewise
ALTER TABLE `NSEScripMaster` ADD COLUMN IF NOT EXISTS `GSM` VARCHAR(100);
ALTER TABLE `BSEScripMaster` ADD COLUMN IF NOT EXISTS `GSM` VARCHAR(100);
CREATE TABLE IF NOT EXISTS `FONSEScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `FOBSEScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `MCXScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `NCDEXScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `CDNSEScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `CDBSEScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `COMNSEScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `COMBSEScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `MCXSXScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `MCXSXEQScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `MCXSXFOScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `NSELScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `ACEScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `OFSNSEScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `Scrip` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `AnyScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `ContractName` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `ExpiryMonth` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `UMC` VARCHAR(100),
  `LongName` VARCHAR(1000),
  `PQFactor` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `NEPSEScripMaster` (
  `Token` BIGINT DEFAULT 0,
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `CompanyName` VARCHAR(1000),
  `Scrip` VARCHAR(100),
  `MarketType` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `MaxSingleTransactionQuantity` BIGINT DEFAULT 0,
  `CommonCode` VARCHAR(100),
  `Remarks` VARCHAR(100),
  `BanFlag` BIGINT DEFAULT 0,
  `FiftyTwoWeekHigh` VARCHAR(100),
  `FiftyTwoWeekLow` VARCHAR(100),
  `UpperCKTLimit` VARCHAR(100),
  `LowerCKTLimit` VARCHAR(100),
  `PreOpenDPRHigh` VARCHAR(100),
  `PreOpenDPRLow` VARCHAR(100),
  `SecurityTradeCycle` VARCHAR(100)
);
-- Trading-server report tables (truncated and reloaded from the server's reports; read with SELECT *)
CREATE TABLE IF NOT EXISTS `OrdersBook` (
  `OrderID` VARCHAR(100),
  `BrokerTranID` VARCHAR(100),
  `ExchangeOrderNumber` VARCHAR(100),
  `FAOrderID` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `ClientName` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Group` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `ScripName` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `SymbolScripID` VARCHAR(100),
  `Series` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `TotalQuantity` BIGINT DEFAULT 0,
  `DisclosedQuantity` BIGINT DEFAULT 0,
  `PendingQuantity` BIGINT DEFAULT 0,
  `TotalExecutedQuantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `TriggerPrice` DOUBLE DEFAULT 0,
  `AvgPrice` DOUBLE DEFAULT 0,
  `MarketOrder` BIGINT DEFAULT 0,
  `OrderTerms` VARCHAR(100),
  `GoodTillDaysOrDates` VARCHAR(100),
  `OrderType` VARCHAR(100),
  `OrderCategory` VARCHAR(100),
  `ProductType` VARCHAR(100),
  `TradeType` VARCHAR(100),
  `Status` VARCHAR(100),
  `OrderStage` VARCHAR(100),
  `Message` VARCHAR(1000),
  `ErrorCode` VARCHAR(100),
  `AccRefCode` VARCHAR(100),
  `ProClientId` VARCHAR(100),
  `OrderPlacedBy` VARCHAR(100),
  `OrderInitiator` VARCHAR(100),
  `UserRemarks` VARCHAR(1000),
  `CPBrokerId` VARCHAR(100),
  `AuctionNo` VARCHAR(100),
  `ProtectionPer` VARCHAR(100),
  `ContractSize` DOUBLE DEFAULT 0,
  `SegmentAccount` VARCHAR(100),
  `MarketSegment` VARCHAR(100),
  `DeliveryFlag` VARCHAR(100),
  `SPREADDesc` VARCHAR(100),
  `Currency` VARCHAR(100),
  `OrderDateTime` VARCHAR(30),
  `LastModifiedTime` VARCHAR(30),
  `ModifyUnderProcess` BIGINT DEFAULT 0,
  `CancelUnderProcess` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `OrderHistory` (
  `OrderID` VARCHAR(100),
  `BrokerTranID` VARCHAR(100),
  `ExchangeOrderNumber` VARCHAR(100),
  `FAOrderID` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `ClientName` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Group` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `ScripName` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `SymbolScripID` VARCHAR(100),
  `Series` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `TotalQuantity` BIGINT DEFAULT 0,
  `DisclosedQuantity` BIGINT DEFAULT 0,
  `PendingQuantity` BIGINT DEFAULT 0,
  `TotalExecutedQuantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `TriggerPrice` DOUBLE DEFAULT 0,
  `AvgPrice` DOUBLE DEFAULT 0,
  `MarketOrder` BIGINT DEFAULT 0,
  `OrderTerms` VARCHAR(100),
  `GoodTillDaysOrDates` VARCHAR(100),
  `OrderType` VARCHAR(100),
  `OrderCategory` VARCHAR(100),
  `ProductType` VARCHAR(100),
  `TradeType` VARCHAR(100),
  `Status` VARCHAR(100),
  `OrderStage` VARCHAR(100),
  `Message` VARCHAR(1000),
  `ErrorCode` VARCHAR(100),
  `AccRefCode` VARCHAR(100),
  `ProClientId` VARCHAR(100),
  `OrderPlacedBy` VARCHAR(100),
  `OrderInitiator` VARCHAR(100),
  `UserRemarks` VARCHAR(1000),
  `CPBrokerId` VARCHAR(100),
  `AuctionNo` VARCHAR(100),
  `ProtectionPer` VARCHAR(100),
  `ContractSize` DOUBLE DEFAULT 0,
  `SegmentAccount` VARCHAR(100),
  `MarketSegment` VARCHAR(100),
  `DeliveryFlag` VARCHAR(100),
  `SPREADDesc` VARCHAR(100),
  `Currency` VARCHAR(100),
  `OrderDateTime` VARCHAR(30),
  `LastModifiedTime` VARCHAR(30),
  `ModifyUnderProcess` BIGINT DEFAULT 0,
  `CancelUnderProcess` BIGINT DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `Trade` (
  `TradeLogId` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `ExchangeTradeID` VARCHAR(100),
  `ExchangeOrderNumber` VARCHAR(100),
  `OrderID` VARCHAR(100),
  `BrokerTranID` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Group` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `ScripName` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `SymbolScripID` VARCHAR(100),
  `Series` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `DFCScripCode` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `Amount` DOUBLE DEFAULT 0,
  `PQFactor` DOUBLE DEFAULT 0,
  `ExchangeTradeDate` VARCHAR(30),
  `ExchangeTradeTime` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `ClientName` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `OrderPlacedBy` VARCHAR(100),
  `Currency` VARCHAR(100),
  `OrderType` VARCHAR(100),
  `ProductType` VARCHAR(100),
  `TradeType` VARCHAR(100),
  `AccRefCode` VARCHAR(100),
  `Remarks` VARCHAR(1000),
  `CPBrokerId` VARCHAR(100),
  `OrderEntryTime` VARCHAR(30)
);
CREATE TABLE IF NOT EXISTS `NetPosition` (
  `NetPositionId` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `ClientCode` VARCHAR(100),
  `ClientType` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Group` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `ScripName` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `SymbolScripID` VARCHAR(100),
  `Series` VARCHAR(100),
  `UMC` VARCHAR(100),
  `DFCScripCode` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `ContractSize` DOUBLE DEFAULT 0,
  `ProductType` VARCHAR(100),
  `TradeType` VARCHAR(100),
  `NetPositionType` VARCHAR(100),
  `BuyQty` BIGINT DEFAULT 0,
  `BuyVal` DOUBLE DEFAULT 0,
  `BuyAvg` DOUBLE DEFAULT 0,
  `SellQty` BIGINT DEFAULT 0,
  `SellVal` DOUBLE DEFAULT 0,
  `SellAvg` DOUBLE DEFAULT 0,
  `NetQty` BIGINT DEFAULT 0,
  `OpenPosition` VARCHAR(100),
  `OpenQuantity` BIGINT DEFAULT 0,
  `OpenPrice` DOUBLE DEFAULT 0,
  `LastTradedPrice` DOUBLE DEFAULT 0,
  `MarketPrice` DOUBLE DEFAULT 0,
  `M2M` DOUBLE DEFAULT 0,
  `BPL` DOUBLE DEFAULT 0,
  `BEPrice` DOUBLE DEFAULT 0,
  `BuyLot` BIGINT DEFAULT 0,
  `SellLot` BIGINT DEFAULT 0,
  `LastUpdatedDate` VARCHAR(30),
  `LastUpdatedTime` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `ClientMargin` (
  `ClientCode` VARCHAR(100),
  `SegmentAccount` VARCHAR(100),
  `CashDeposited` DOUBLE DEFAULT 0,
  `CashUsed` VARCHAR(100),
  `GrossAllocatedExposure` DOUBLE DEFAULT 0,
  `GrossUsedExposure` DOUBLE DEFAULT 0,
  `NetAllocatedExposure` DOUBLE DEFAULT 0,
  `NetUsedExposure` DOUBLE DEFAULT 0,
  `LedgerBalance` DOUBLE DEFAULT 0,
  `EFFECTIVELEDGERBALANCE` DOUBLE DEFAULT 0,
  `AdhocCash` DOUBLE DEFAULT 0,
  `Collateral` DOUBLE DEFAULT 0,
  `CreditForSale` DOUBLE DEFAULT 0,
  `IntradayFundTransfers` DOUBLE DEFAULT 0,
  `IPOCASH` DOUBLE DEFAULT 0,
  `OtherApprovedDeposit` DOUBLE DEFAULT 0,
  `HighestMarginUsed` DOUBLE DEFAULT 0,
  `BPL` DOUBLE DEFAULT 0,
  `M2M` DOUBLE DEFAULT 0,
  `M2M+BPL` DOUBLE DEFAULT 0,
  `ClientName` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `DPHoldingReport` (
  `AMSID` BIGINT DEFAULT 0,
  `ClientCode` VARCHAR(100),
  `ClientName` VARCHAR(100),
  `NSECode` VARCHAR(100),
  `BSECode` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `ScripName` VARCHAR(100),
  `TotalAssetQty` BIGINT DEFAULT 0,
  `AvailableQty` BIGINT DEFAULT 0,
  `BlockedQty` BIGINT DEFAULT 0,
  `HoldAvgPrice` DOUBLE DEFAULT 0,
  `LastTradedPrice` DOUBLE DEFAULT 0,
  `ClosePrice` DOUBLE DEFAULT 0,
  `InvestedAmount` DOUBLE DEFAULT 0,
  `CalcMarketValue` DOUBLE DEFAULT 0,
  `CalcM2M` DOUBLE DEFAULT 0,
  `DailyGainloss` DOUBLE DEFAULT 0,
  `DayChange%` DOUBLE DEFAULT 0,
  `NetChange%` DOUBLE DEFAULT 0,
  `CollateralValue` DOUBLE DEFAULT 0,
  `CollateralQty` BIGINT DEFAULT 0,
  `SellTrade` BIGINT DEFAULT 0,
  `CFSQty` BIGINT DEFAULT 0,
  `SellPendingOrder` BIGINT DEFAULT 0,
  `OpenQty` BIGINT DEFAULT 0,
  `PendingQty` BIGINT DEFAULT 0,
  `TradedQty` BIGINT DEFAULT 0,
  `SegmentAccount` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `SettlementType` VARCHAR(100),
  `DPF` BIGINT DEFAULT 0,
  `DPH` BIGINT DEFAULT 0,
  `BEN` BIGINT DEFAULT 0,
  `OBL` BIGINT DEFAULT 0,
  `SourceSequence` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `AssetReport` (
  `AMSID` BIGINT DEFAULT 0,
  `ClientCode` VARCHAR(100),
  `ClientName` VARCHAR(100),
  `NSECode` VARCHAR(100),
  `BSECode` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `ScripName` VARCHAR(100),
  `TotalAssetQty` BIGINT DEFAULT 0,
  `AvailableQty` BIGINT DEFAULT 0,
  `BlockedQty` BIGINT DEFAULT 0,
  `HoldAvgPrice` DOUBLE DEFAULT 0,
  `LastTradedPrice` DOUBLE DEFAULT 0,
  `ClosePrice` DOUBLE DEFAULT 0,
  `InvestedAmount` DOUBLE DEFAULT 0,
  `CalcMarketValue` DOUBLE DEFAULT 0,
  `CalcM2M` DOUBLE DEFAULT 0,
  `DailyGainloss` DOUBLE DEFAULT 0,
  `DayChange%` DOUBLE DEFAULT 0,
  `NetChange%` DOUBLE DEFAULT 0,
  `CollateralValue` DOUBLE DEFAULT 0,
  `CollateralQty` BIGINT DEFAULT 0,
  `SellTrade` BIGINT DEFAULT 0,
  `CFSQty` BIGINT DEFAULT 0,
  `SellPendingOrder` BIGINT DEFAULT 0,
  `OpenQty` BIGINT DEFAULT 0,
  `PendingQty` BIGINT DEFAULT 0,
  `TradedQty` BIGINT DEFAULT 0,
  `SegmentAccount` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `SettlementType` VARCHAR(100),
  `DPF` BIGINT DEFAULT 0,
  `DPH` BIGINT DEFAULT 0,
  `BEN` BIGINT DEFAULT 0,
  `OBL` BIGINT DEFAULT 0,
  `SourceSequence` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `ExerciseReport` (
  `BrokerTranID` VARCHAR(100),
  `LatestOrderID` VARCHAR(100),
  `ExchangeOrderNo` VARCHAR(100),
  `BrokerOrderDate` VARCHAR(30),
  `BrokerOrderTime` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `ClientName` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `OrderPlacedBy` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Group` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `ScripName` VARCHAR(100),
  `SymbolScripID` VARCHAR(100),
  `Series` VARCHAR(100),
  `Contract` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `RemainingQty` BIGINT DEFAULT 0,
  `ExerciseType` VARCHAR(100),
  `OrderType` VARCHAR(100),
  `OrderStatus` VARCHAR(100),
  `ModifyUnderProcess` BIGINT DEFAULT 0,
  `CancelUnderProcess` BIGINT DEFAULT 0,
  `DeliveryType` VARCHAR(100),
  `Demat` VARCHAR(100),
  `Currency` VARCHAR(100),
  `ExchangeScripType` VARCHAR(100),
  `ParticipantCode` VARCHAR(100),
  `ProClientIndicator` VARCHAR(100),
  `TMClient` VARCHAR(100),
  `TMId` VARCHAR(100),
  `WareHouse` VARCHAR(100),
  `WareHouseLocation` VARCHAR(100),
  `ErrorCode` VARCHAR(100),
  `Message` VARCHAR(1000),
  `Remarks` VARCHAR(1000)
);
CREATE TABLE IF NOT EXISTS `DeliveryReport` (
  `BrokerTranID` VARCHAR(100),
  `LatestOrderID` VARCHAR(100),
  `ExchangeOrderNo` VARCHAR(100),
  `BrokerOrderDate` VARCHAR(30),
  `BrokerOrderTime` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `OrderPlacedBy` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `Contract` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `ExerciseType` VARCHAR(100),
  `OrderStatus` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `Obligation` (
  `obligationId` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `ClientCode` VARCHAR(100),
  `ClientName` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ISINNo` VARCHAR(100),
  `OpenQuantity` BIGINT DEFAULT 0,
  `PendingQuantity` BIGINT DEFAULT 0,
  `TradedQuantity` BIGINT DEFAULT 0,
  `AvailableQuantity` BIGINT DEFAULT 0,
  `MarketValue` DOUBLE DEFAULT 0,
  `TradingAccount` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `MessageLog` (
  `SrNo` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `MessageType` VARCHAR(100),
  `Message` VARCHAR(1000),
  `ETime` VARCHAR(30),
  `Client` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ShortName` VARCHAR(100),
  `Series` VARCHAR(100),
  `Token` VARCHAR(100),
  `Price` DOUBLE DEFAULT 0,
  `Quantity` BIGINT DEFAULT 0,
  `CoverTargetPrice` DOUBLE DEFAULT 0,
  `CoverTriggerPrice` DOUBLE DEFAULT 0,
  `BS` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `BasketName` VARCHAR(100)
);
-- the bulk order window's rows (BulkOrderView, BasketManagement): its grid columns, the basket's Weightage, SequenceNO and ISChecked
CREATE TABLE IF NOT EXISTS `BulkOrder` (
  `Market Segment` VARCHAR(100),
  `Instrument Name` VARCHAR(100),
  `Code` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `Sr. /Grp.` VARCHAR(100),
  `Expiry Date` VARCHAR(100),
  `Strike Price` VARCHAR(100),
  `Option Type` VARCHAR(100),
  `OrderType` VARCHAR(100),
  `B/S` VARCHAR(100),
  `Quantity` VARCHAR(100),
  `Price` VARCHAR(100),
  `Pro/Cli` VARCHAR(100),
  `Client` VARCHAR(100),
  `Status` VARCHAR(100),
  `Reason/Message` VARCHAR(100),
  `Product Type` VARCHAR(100),
  `Delv. Type` VARCHAR(100),
  `Disclosed Quantity` VARCHAR(100),
  `CP Broker` VARCHAR(100),
  `Validity` VARCHAR(100),
  `Type` VARCHAR(100),
  `Trigger Price` VARCHAR(100),
  `Auction No` VARCHAR(100),
  `Good Till Days` VARCHAR(100),
  `Category` VARCHAR(100),
  `ProductType` VARCHAR(100),
  `Scrip Name` VARCHAR(100),
  `User Remarks` VARCHAR(100),
  `Weightage` VARCHAR(100),
  `SequenceNO` BIGINT,
  `ISChecked` VARCHAR(10)
);
CREATE TABLE IF NOT EXISTS `TradeModifyLog` (
  `ExchangeTradeID` VARCHAR(100),
  `ExchangeOrderNo` VARCHAR(100),
  `BrokerTranId` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Group` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `ExchangeTradeDate` VARCHAR(30),
  `ExchangeTradeTime` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `OldClientCode` VARCHAR(100),
  `OriginalClientCode` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `TradeType` VARCHAR(100),
  `TradeModifyPlacedBy` VARCHAR(100),
  `TradeModifyTime` VARCHAR(30)
);
-- TradesDAL.CreateTradeModify reads the row it logged back, the latest by TradeLogId; added in place on a database made before
ALTER TABLE `TradeModifyLog` ADD COLUMN IF NOT EXISTS `TradeLogId` INT NOT NULL AUTO_INCREMENT PRIMARY KEY;
CREATE TABLE IF NOT EXISTS `ProductConversionLog` (
  `ClientCode` VARCHAR(100),
  `FromTradingAccount` VARCHAR(100),
  `ToTradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `Group` VARCHAR(100),
  `BuySellInd` VARCHAR(100),
  `ConvertedQuantity` BIGINT DEFAULT 0,
  `Status` VARCHAR(100),
  `Reason` VARCHAR(1000),
  `ConvertedTime` VARCHAR(30)
);
CREATE TABLE IF NOT EXISTS `ParticipantMaster` (
  `Exchange` VARCHAR(100),
  `ParticipantId` VARCHAR(100),
  `ParticipantName` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `ExternalOrderRequestLog` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `LogTime` VARCHAR(30),
  `Exchange` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `BuySell` VARCHAR(100),
  `OrderCategory` VARCHAR(100),
  `Price` DOUBLE DEFAULT 0,
  `TriggerPrice` DOUBLE DEFAULT 0,
  `Quantity` BIGINT DEFAULT 0,
  `ClientCode` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Validity` VARCHAR(100),
  `Remarks` VARCHAR(1000),
  `Action` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `AutoTradingRequestLog` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `LogTime` VARCHAR(30),
  `Exchange` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `BuySell` VARCHAR(100),
  `OrderCategory` VARCHAR(100),
  `Price` DOUBLE DEFAULT 0,
  `TriggerPrice` DOUBLE DEFAULT 0,
  `Quantity` BIGINT DEFAULT 0,
  `ClientCode` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Validity` VARCHAR(100),
  `Remarks` VARCHAR(1000),
  `Action` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `AlertLog` (
  `AlertLogId` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `AlertType` VARCHAR(100),
  `AlertSubType` VARCHAR(100),
  `Code` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `Series` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `StrikePrice` VARCHAR(30),
  `OptionType` VARCHAR(100),
  `AlertTime` VARCHAR(30),
  `AlertCondition` VARCHAR(1000),
  `AlertName` VARCHAR(100),
  `Message` VARCHAR(1000),
  `AlertDate` VARCHAR(30),
  `InstrumentType` VARCHAR(100),
  `InstrumentName` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `ExchangeWiseRiskValidation` (
  `Exchange` VARCHAR(100),
  `SingleOrderQty` BIGINT DEFAULT 0,
  `SingleOrderValue` DOUBLE DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `VTDBook` (
  `OrderId` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `TriggerPrice` DOUBLE DEFAULT 0,
  `OrderStatus` VARCHAR(100),
  `OrderTerms` VARCHAR(100),
  `Validity` VARCHAR(100),
  `OrderDateTime` VARCHAR(30),
  `LastModifiedDateTime` VARCHAR(30),
  `MarketOrder` BIGINT DEFAULT 0,
  `OrderPlacedBy` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `MTFPosition` (
  `ClientCode` VARCHAR(100),
  `SegmentAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `NSECode` VARCHAR(100),
  `BSECode` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `DPID` VARCHAR(100),
  `PositionDay` VARCHAR(100),
  `Source` VARCHAR(100),
  `OpenQty` BIGINT DEFAULT 0,
  `PendingQty` BIGINT DEFAULT 0,
  `TradedQty` BIGINT DEFAULT 0,
  `AvailableQty` BIGINT DEFAULT 0,
  `BuyPrice` DOUBLE DEFAULT 0,
  `LTP` DOUBLE DEFAULT 0,
  `CostOfStock` VARCHAR(100),
  `CostOfStockPercentage` DOUBLE DEFAULT 0,
  `ValueOfStock` VARCHAR(100),
  `M2M` DOUBLE DEFAULT 0,
  `M2MLossPercentage` DOUBLE DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `SIPDetailMaster` (
  `SIPCode` VARCHAR(100),
  `SIPName` VARCHAR(100),
  `SIPType` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Amount` DOUBLE DEFAULT 0,
  `Quantity` BIGINT DEFAULT 0,
  `WeightedPercent` DOUBLE DEFAULT 0,
  `Frequency` VARCHAR(100),
  `StartDate` VARCHAR(30),
  `EndDate` VARCHAR(30),
  `NextTriggerDate` VARCHAR(30),
  `PrvTriggerDate` VARCHAR(30),
  `IsActive` VARCHAR(100),
  `Source` VARCHAR(100),
  `CreatedBy` VARCHAR(100),
  `CreatedOn` VARCHAR(30),
  `ModifiedBy` VARCHAR(100),
  `ModifiedOn` VARCHAR(30)
);
CREATE TABLE IF NOT EXISTS `SIPFrequencyMaster` (
  `FrequencyID` BIGINT DEFAULT 0,
  `Name` VARCHAR(100),
  `NoOfDays` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `SIPTransactionDetails` (
  `SIPCode` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `WeightedPercent` DOUBLE DEFAULT 0,
  `LTP` DOUBLE DEFAULT 0,
  `Quantity` BIGINT DEFAULT 0,
  `Value` DOUBLE DEFAULT 0,
  `Priority` BIGINT DEFAULT 0
);
-- SIP reports downloaded from the trading server ("sipdetails2" is stored as SIPDetailTable); the
-- rejected report is read back for "Rerun" and keyed on TranID
CREATE TABLE IF NOT EXISTS `SIPDetailTable` (
  `SIPCode` VARCHAR(100),
  `TranID` BIGINT DEFAULT 0,
  `ClientCode` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `TriggerDate` VARCHAR(30),
  `Status` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `SIPREJECTEDREPORT` (
  `TranID` BIGINT DEFAULT 0,
  `SIPCode` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `TriggerDate` VARCHAR(30),
  `Reason` VARCHAR(1000)
);
CREATE TABLE IF NOT EXISTS `ScripWiseMinimumStopDistance` (
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `MSDTick` DOUBLE DEFAULT 0,
  `MSD%` DOUBLE DEFAULT 0,
  `limitBlocking%` DOUBLE DEFAULT 0,
  `ModifiedBy` VARCHAR(100),
  `ModifiedDate` VARCHAR(30)
);
CREATE TABLE IF NOT EXISTS `DealerClientMap` (
  `ClientID` VARCHAR(100),
  `ClientName` VARCHAR(100),
  `ClientCategory` VARCHAR(100),
  `TAList` VARCHAR(1000),
  `DPIDList` VARCHAR(1000),
  `Custodianname` VARCHAR(100),
  `ClientType` VARCHAR(100),
  `TimeStamp` VARCHAR(30)
);
CREATE TABLE IF NOT EXISTS `FADealerPoolArea` (
  `FAOrderID` VARCHAR(100),
  `OrderID` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `Status` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `FADealerOIBook` (
  `FAOrderID` VARCHAR(100),
  `OrderID` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `Status` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `FATerminalOIBook` (
  `FAOrderID` VARCHAR(100),
  `OrderID` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `Status` VARCHAR(100)
);
-- the OI book and the order pool read an instruction's OIStatus (Unpicked, Picked, Executed...); added in place on a database made before
ALTER TABLE `FADealerOIBook` ADD COLUMN IF NOT EXISTS `OIStatus` VARCHAR(100);
ALTER TABLE `FATerminalOIBook` ADD COLUMN IF NOT EXISTS `OIStatus` VARCHAR(100);
ALTER TABLE `FADealerPoolArea` ADD COLUMN IF NOT EXISTS `OIStatus` VARCHAR(100);
CREATE TABLE IF NOT EXISTS `ReAdjustmentReport` (
  `ClientCode` VARCHAR(100),
  `ClientName` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `Quantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `Remarks` VARCHAR(1000)
);
CREATE TABLE IF NOT EXISTS `TradeRiskControlPriceAlert` (
  `Exchange` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `AlterType` VARCHAR(100),
  `PriceRange` TINYINT(1) DEFAULT 0,
  `AlertValue` DECIMAL(18,4) DEFAULT 0,
  `FromPrice` DECIMAL(18,4) DEFAULT 0,
  `ToPrice` DECIMAL(18,4) DEFAULT 0
);
-- Local application tables (the terminal writes these itself)
CREATE TABLE IF NOT EXISTS `PortfolioMaster` (
  `PortfolioId` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `PortfolioName` VARCHAR(100),
  `IsMarketWatchPortfolio` BIGINT DEFAULT 0,
  `ColumnProfile` TEXT
);
CREATE TABLE IF NOT EXISTS `PortfolioDetails` (
  `SequenceId` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `PortfolioId` BIGINT DEFAULT 0,
  `Token` BIGINT DEFAULT 0,
  `ExchangeCode` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `Status` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `ExpiryText` VARCHAR(100),
  `isBlankRow` VARCHAR(10),
  `IsGrid` VARCHAR(10)
);
CREATE TABLE IF NOT EXISTS `StrategyPortfolio` (
  `StrategyName` VARCHAR(100),
  `PortfolioName` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `Instrument` (
  `InstrumentId` BIGINT DEFAULT 0,
  `InstrumentType` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `PortfolioTrackerMaster` (
  `PortfolioTrackerId` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `ClientId` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `PortfolioTransaction` (
  `PortfolioDetailsID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `PortfolioTrackerId` BIGINT DEFAULT 0,
  `UMC` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `BuyOrSell` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `Series` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `BuyQty` BIGINT DEFAULT 0,
  `SellQty` BIGINT DEFAULT 0,
  `BuyPrice` DOUBLE DEFAULT 0,
  `SellPrice` DOUBLE DEFAULT 0,
  `NetBuyValue` DOUBLE DEFAULT 0,
  `NetSellValue` DOUBLE DEFAULT 0,
  `PurchaseValue` DOUBLE DEFAULT 0,
  `TransactionDate` VARCHAR(30)
);
CREATE TABLE IF NOT EXISTS `PortfolioNetWorth` (
  `PortfolioTrackerID` BIGINT DEFAULT 0,
  `UMC` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `Series` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `BuyQty` BIGINT DEFAULT 0,
  `SellQty` BIGINT DEFAULT 0,
  `BuyPrice` DOUBLE DEFAULT 0,
  `SellPrice` DOUBLE DEFAULT 0,
  `BuyVal` DOUBLE DEFAULT 0,
  `SellVal` DOUBLE DEFAULT 0,
  `AvgBuyPrice` DOUBLE DEFAULT 0,
  `AvgSellPrice` DOUBLE DEFAULT 0,
  `AvailableQty` BIGINT DEFAULT 0,
  `LTP` DOUBLE DEFAULT 0,
  `NetValue` DOUBLE DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `SelfNetPosition` (
  `NetPositionId` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `ClientCode` VARCHAR(100),
  `ClientType` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Group` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `ScripName` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `SymbolScripID` VARCHAR(100),
  `Series` VARCHAR(100),
  `UMC` VARCHAR(100),
  `DFCScripCode` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `ContractSize` DOUBLE DEFAULT 0,
  `LotSize` BIGINT DEFAULT 0,
  `ProductType` VARCHAR(100),
  `TradeType` VARCHAR(100),
  `NetPositionType` VARCHAR(100),
  `BuyQty` BIGINT DEFAULT 0,
  `BuyVal` DOUBLE DEFAULT 0,
  `BuyAvg` DOUBLE DEFAULT 0,
  `SellQty` BIGINT DEFAULT 0,
  `SellVal` DOUBLE DEFAULT 0,
  `SellAvg` DOUBLE DEFAULT 0,
  `OpenPosition` VARCHAR(100),
  `OpenQuantity` BIGINT DEFAULT 0,
  `OpenPrice` DOUBLE DEFAULT 0,
  `LastTradedPrice` DOUBLE DEFAULT 0,
  `MarketPrice` DOUBLE DEFAULT 0,
  `M2M` DOUBLE DEFAULT 0,
  `BPL` DOUBLE DEFAULT 0,
  `BEPrice` DOUBLE DEFAULT 0,
  `BuyLot` BIGINT DEFAULT 0,
  `SellLot` BIGINT DEFAULT 0,
  `LastUpdatedDate` VARCHAR(30),
  `LastUpdatedTime` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `SliceOrder` (
  `OrderSliceDtlsID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `OrderSliceID` BIGINT DEFAULT 0,
  `SliceName` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `ClientName` VARCHAR(100),
  `TradingAccount` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `ScripCode` VARCHAR(100),
  `ScripName` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `SymbolScripID` VARCHAR(100),
  `Series` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `MarketSegment` VARCHAR(100),
  `BuySellIndicator` VARCHAR(100),
  `BuySellType` VARCHAR(100),
  `Price` DOUBLE DEFAULT 0,
  `TriggerPrice` DOUBLE DEFAULT 0,
  `TotalQuantity` BIGINT DEFAULT 0,
  `DisclosedQuantity` BIGINT DEFAULT 0,
  `MinQuantity` BIGINT DEFAULT 0,
  `Validity` VARCHAR(100),
  `Status` VARCHAR(100),
  `CPBrokerId` VARCHAR(100),
  `AuctionNo` VARCHAR(100),
  `OrderTerms` VARCHAR(100),
  `Currency` VARCHAR(100),
  `ProductType` VARCHAR(100),
  `MatchedInd` VARCHAR(100),
  `ProOrCli` VARCHAR(100),
  `ProClientId` VARCHAR(100),
  `SingleFillIndicator` VARCHAR(100),
  `MarketOrder` BIGINT DEFAULT 0,
  `OrderType` VARCHAR(100),
  `DeliveryTerms` VARCHAR(100),
  `DeliveryType` VARCHAR(100),
  `AccRefCode` VARCHAR(100),
  `OrderCategory` VARCHAR(100),
  `OrderPlacedBy` VARCHAR(100),
  `StartTime` VARCHAR(30),
  `EndTime` VARCHAR(30),
  `SlicingDate` VARCHAR(30),
  `TotalSlicingQty` BIGINT DEFAULT 0,
  `QtyPerSlice` VARCHAR(100),
  `SlicingType` VARCHAR(100),
  `SlicingStatus` VARCHAR(100),
  `RemainingQty` BIGINT DEFAULT 0,
  `Completed` BIGINT DEFAULT 0,
  `SlicingHeldQty` BIGINT DEFAULT 0,
  `RejectedQty` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `OrderSliceMaster` (
  `orderSliceID` BIGINT DEFAULT 0,
  `ScripCode` VARCHAR(100),
  `ScripName` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `OrderedQty` BIGINT DEFAULT 0,
  `SliceQty` BIGINT DEFAULT 0,
  `ReleasedQty` BIGINT DEFAULT 0,
  `RemainingQty` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `OrderSlicingDetails` (
  `OrderSliceId` BIGINT DEFAULT 0,
  `SliceDetailID` BIGINT DEFAULT 0,
  `OrderId` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `Code` VARCHAR(100),
  `Symbol` VARCHAR(100),
  `Series` VARCHAR(100),
  `Scrip` VARCHAR(100),
  `InstrumentName` VARCHAR(100),
  `InstrumentType` VARCHAR(100),
  `ExpiryDate` VARCHAR(30),
  `StrikePrice` DOUBLE DEFAULT 0,
  `OptionType` VARCHAR(100),
  `ProductType` VARCHAR(100),
  `OrderType` VARCHAR(100),
  `ProOrCli` VARCHAR(100),
  `BuySellType` VARCHAR(100),
  `TotalQuantity` BIGINT DEFAULT 0,
  `TradedQuantity` BIGINT DEFAULT 0,
  `PendingQuantity` BIGINT DEFAULT 0,
  `Price` DOUBLE DEFAULT 0,
  `TriggerPrice` DOUBLE DEFAULT 0,
  `TermValidity` VARCHAR(100),
  `GoodTillDaysOrDates` VARCHAR(100),
  `SliceStatus` VARCHAR(100),
  `SliceType` VARCHAR(100),
  `SliceScheduledTime` VARCHAR(30),
  `SliceCreatedTime` VARCHAR(30),
  `BlockVolume` VARCHAR(100),
  `VolumePercentage` DOUBLE DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `Strategy` (
  `StrategyID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `StrategyName` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `StrategyColumns` (
  `StrategyID` BIGINT DEFAULT 0,
  `ColumnName` VARCHAR(100),
  `FormulaName` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `StrategySection` (
  `SectionID` BIGINT DEFAULT 0,
  `StrategyID` BIGINT DEFAULT 0,
  `SectionName` VARCHAR(100),
  `BuyOrSell` VARCHAR(100),
  `ExpiryTime` VARCHAR(100),
  `StrikePrice` DOUBLE DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `StrategySectionColumns` (
  `ColumnID` BIGINT DEFAULT 0,
  `SectionID` BIGINT DEFAULT 0,
  `ColumnName` VARCHAR(100),
  `FormulaName` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `Formula` (
  `FormulaName` VARCHAR(100),
  `KeyExpression` TEXT,
  `ValueExpression` TEXT
);
CREATE TABLE IF NOT EXISTS `ConditionGenerator` (
  `ConditionName` VARCHAR(100),
  `KeyCondition` TEXT,
  `ValueCondition` TEXT,
  `ConditionKeyForEvaluate` TEXT
);
CREATE TABLE IF NOT EXISTS `SecurityAlertColor` (
  `MapKey` VARCHAR(100),
  `ConditionName` VARCHAR(100),
  `KeyCondition` TEXT,
  `AlertTime` VARCHAR(30),
  `ValidityDate` VARCHAR(30)
);
CREATE TABLE IF NOT EXISTS `AlertColor` (
  `MapKey` VARCHAR(100),
  `Value` DOUBLE DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `PortfolioScanner` (
  `ConditionName` VARCHAR(100),
  `PortfolioName` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `IndexMapping` (
  `Exchange` VARCHAR(100),
  `Token` BIGINT DEFAULT 0,
  `DisplayIndex` VARCHAR(100),
  `TradingIndex` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `ScripMapping` (
  `MappedName` VARCHAR(100),
  `NSESymbol` VARCHAR(100),
  `BSESymbol` VARCHAR(100),
  `NSESeries` VARCHAR(100),
  `NSEScripCode` VARCHAR(100),
  `BSEScripCode` VARCHAR(100),
  `ISINCode` VARCHAR(100),
  `ScripDesc` VARCHAR(1000)
);
CREATE TABLE IF NOT EXISTS `ExcelScripMapping` (
  `EQTOKEN` VARCHAR(100),
  `FUTTOKEN` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `ClientGroupMap` (
  `GroupName` VARCHAR(100),
  `ClientCode` VARCHAR(100),
  `ClientName` VARCHAR(100),
  `PercentageQty` INT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `LoggedInDealerCode` (
  `DealerCode` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `SuperLeverageTAList` (
  `Exchange` VARCHAR(100),
  `TradingAccount` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `ColumnProfile` (
  `Name` VARCHAR(100),
  `Type` VARCHAR(100),
  `Data` LONGTEXT,
  `IsDefault` INT DEFAULT 0,
  `IsGrid` INT DEFAULT 0
);
-- The quote columns (ColumnMapper loads them into EltaDorApplication.ColumnDefinitions): the market
-- picture, snap quote and data window bind a box to a column by ID and show the packet field Key,
-- formatted by ColumnType (an Enums.ColumnType name); a Custom column gives FieldToCompare, whose
-- trend picks the up, down or equal image.
CREATE TABLE IF NOT EXISTS `ColumnDefinition` (
  `ID` INT PRIMARY KEY,
  `Source` VARCHAR(10),
  `Key` VARCHAR(100),
  `DisplayText` VARCHAR(100),
  `ColumnType` VARCHAR(50),
  `Calculate` INT DEFAULT 0,
  `Expression` VARCHAR(200) DEFAULT '',
  `FieldToCompare` VARCHAR(100) DEFAULT '',
  `UpImageKey` VARCHAR(100) DEFAULT '',
  `DownImageKey` VARCHAR(100) DEFAULT '',
  `EqualImageKey` VARCHAR(100) DEFAULT ''
);
-- A grid with no column profile stored shows the columns of its source marked always selected.
ALTER TABLE `ColumnDefinition` ADD COLUMN IF NOT EXISTS `IsAlwaysSelected` INT DEFAULT 0;
-- The section of the spread arbitrage tracker a column belongs to (SectionProfile groups the columns by it; none: the header).
ALTER TABLE `ColumnDefinition` ADD COLUMN IF NOT EXISTS `Section` VARCHAR(100) DEFAULT '';
CREATE TABLE IF NOT EXISTS `ReverseMessageColumnSelection` (
  `ReverseMessageType` VARCHAR(100),
  `ReverseMessageColumn` TEXT
);
CREATE TABLE IF NOT EXISTS `NewFunctionality` (
  `Key` VARCHAR(100),
  `Value` DOUBLE DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `PreferencesSetting` (
  `Exchange` VARCHAR(100),
  `PreferenceKey` VARCHAR(100),
  `PreferenceValue` VARCHAR(1000),
  `PreferenceType` VARCHAR(100),
  `MarketSegment` VARCHAR(100),
  `EventName` VARCHAR(100),
  `PTEventName` VARCHAR(100),
  `UserDefined` VARCHAR(100)
);
ALTER TABLE `PreferencesSetting` ADD COLUMN IF NOT EXISTS `PTEventName` VARCHAR(100), ADD COLUMN IF NOT EXISTS `UserDefined` VARCHAR(100);
CREATE TABLE IF NOT EXISTS `DefaultPreferencesSetting` LIKE `PreferencesSetting`;
CREATE TABLE IF NOT EXISTS `GeneralPreferences` (
  `Id` BIGINT DEFAULT 0,
  `Exchange` VARCHAR(100),
  `IsDefault` BIGINT DEFAULT 0,
  `DockMiniDepth` BIGINT DEFAULT 0,
  `IsSmartSearchOn` BIGINT DEFAULT 0,
  `IsDisplayTreeViewInNP` BIGINT DEFAULT 0,
  `IsStopAutoSuggestionForClientSearch` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `OtherPreferences` (
  `Id` BIGINT DEFAULT 0,
  `applyTheam` BIGINT DEFAULT 0,
  `IsOpenMDepth` BIGINT DEFAULT 0,
  `IsDisplayM2MBPL` BIGINT DEFAULT 0,
  `IsQtyNCDEXFT` BIGINT DEFAULT 0,
  `IsQtyNCDEXMPU` BIGINT DEFAULT 0,
  `IsTrendIndicatorInAdvanceMP` BIGINT DEFAULT 0,
  `F6WithOutMarketAnalysisData` BIGINT DEFAULT 0,
  `ServersideSqrOffPositionwithBulkOrder` BIGINT DEFAULT 0,
  `FTServerSideportfolio` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `OrderPreferences` (
  `Id` BIGINT DEFAULT 0,
  `Exchange` VARCHAR(100),
  `MarketSegment` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `EventPreferences` (
  `Id` BIGINT DEFAULT 0,
  `EventName` VARCHAR(100),
  `Exchange` VARCHAR(100),
  `MarketSegment` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `WorkSpacePreferences` (
  `Id` BIGINT DEFAULT 0,
  `Exchange` VARCHAR(100),
  `MPIsEnableIconAndText` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `MarketSegment` (
  `MarketSegmentID` BIGINT DEFAULT 0,
  `MarketSegmentName` VARCHAR(100),
  `MarketSegment` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `OpenOrderBookWith` (
  `OpenOrderBookWithId` BIGINT DEFAULT 0,
  `OpenOrderBookWithName` VARCHAR(100)
);
-- Delivery types in the order the dealer gave them (preferences); sequence 0 leaves a type out
CREATE TABLE IF NOT EXISTS `TradingSequence` (
  `DeliveryText` VARCHAR(100),
  `Sequence` BIGINT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS `onlinebackupprofile` (
  `Exchange` VARCHAR(100),
  `ReportType` VARCHAR(100),
  `RowNo` BIGINT DEFAULT 0,
  `FieldName` VARCHAR(100),
  `HeaderName` VARCHAR(100),
  `DataType` VARCHAR(100),
  `MaxLength` VARCHAR(10),
  `TruncateExcess` VARCHAR(10),
  `DateTimeFormat` VARCHAR(100),
  `DefaultValue` DOUBLE DEFAULT 0,
  `IsFixedLength` VARCHAR(10),
  `ColSeparator` VARCHAR(10)
);
CREATE TABLE IF NOT EXISTS `IntradayChart` (
  `TimeValue` VARCHAR(30),
  `LTP` DOUBLE DEFAULT 0,
  `LTQ` VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS `trailingstoploss` (
  `IsTrailingStopLoss` TINYINT(1) DEFAULT 1,
  `InitialPrice` DECIMAL(18,4) DEFAULT 0,
  `OnLTPChange` DECIMAL(18,4) DEFAULT 0,
  `TriggerGap` DECIMAL(18,4) DEFAULT 0,
  `BuyOrSell` VARCHAR(100),
  `OrderId` INT DEFAULT 0,
  `Exchange` VARCHAR(100),
  `DFC` VARCHAR(100),
  `UMC` VARCHAR(100),
  `TickSize` DOUBLE DEFAULT 0,
  `IsUpdatedLTP` INT DEFAULT 0,
  `LTP` DECIMAL(18,4) DEFAULT 0,
  `ActiveTrailingStopLoss` INT DEFAULT 0
);
-- Views the report screens read (computed columns over the tables above)
CREATE OR REPLACE VIEW `OrdersBookQuery` AS
SELECT o.OrderID, o.BrokerTranID, o.ExchangeOrderNumber, o.FAOrderID, o.ClientCode, o.ClientCode AS `Client`,
  IFNULL(NULLIF(o.ClientName,''), IFNULL(d.ClientName,'')) AS ClientName, o.TradingAccount, o.Exchange, o.`Group`,
  o.Scrip, o.ScripCode AS `Code`, o.ScripName, o.Symbol, o.SymbolScripID, o.Series, o.InstrumentName, o.InstrumentType,
  o.ExpiryDate, o.StrikePrice, o.OptionType, o.BuySellIndicator AS BS, o.Quantity, o.TotalQuantity, o.DisclosedQuantity,
  o.PendingQuantity, o.TotalExecutedQuantity, o.Price, CAST(o.TriggerPrice AS DECIMAL(18,2)) AS TriggerPrice, o.AvgPrice, o.MarketOrder,
  CASE WHEN o.MarketOrder = 1 THEN 'MARKET' ELSE 'LIMIT' END AS MarketOrders, o.OrderTerms, o.GoodTillDaysOrDates,
  o.OrderType, o.OrderCategory, o.ProductType, o.TradeType, o.Status, o.OrderStage, o.Message, o.ErrorCode,
  o.AccRefCode AS ProOrCli, o.OrderPlacedBy, o.OrderInitiator, o.UserRemarks, o.CPBrokerId, o.AuctionNo, o.ProtectionPer,
  o.ContractSize, o.SegmentAccount, o.MarketSegment, o.DeliveryFlag, o.SPREADDesc, o.OrderDateTime, o.LastModifiedTime,
  DATE_FORMAT(o.OrderDateTime, '%H:%i:%s') AS FilterTime,
  CASE WHEN t.OrderId IS NULL THEN 0 ELSE 1 END AS IsTrailingStopLoss, IFNULL(t.ActiveTrailingStopLoss, 0) AS ActiveTrailingStopLoss,
  IFNULL(t.OnLTPChange, 0) AS OnLTPChange, IFNULL(t.InitialPrice, 0) AS InitialPrice, IFNULL(t.TriggerGap, 0) AS TriggerGap
FROM OrdersBook o
LEFT JOIN DealerClientMap d ON d.ClientID = o.ClientCode
LEFT JOIN trailingstoploss t ON t.OrderId = o.OrderID;

-- an order as the order book's cache holds it: the columns OrdersBookDAL reads OrdersBookQuery by, in their order
CREATE OR REPLACE VIEW `OrdersBookCacheRow` AS
SELECT MarketOrders, Symbol, OrderID, InstrumentType, `Code`, OrderCategory, OrderType, Quantity, ClientCode, ExchangeOrderNumber,
  OrderDateTime, `Client`, TriggerPrice, PendingQuantity, `Exchange`, FilterTime, InstrumentName, Scrip, BS, Price, `Status`, ProOrCli,
  DisclosedQuantity, GoodTillDaysOrDates, TotalExecutedQuantity, UserRemarks, ProductType, BrokerTranID, CPBrokerId, AuctionNo,
  MarketSegment, MarketOrder, OrderPlacedBy, OrderTerms, DeliveryFlag, ScripName, ExpiryDate, StrikePrice, OptionType, TotalQuantity,
  Message, AvgPrice, LastModifiedTime, Series, TradeType, ClientName, ProtectionPer, OrderInitiator, OrderStage, IsTrailingStopLoss,
  ActiveTrailingStopLoss, SPREADDesc, OnLTPChange, InitialPrice, TriggerGap
FROM OrdersBookQuery;

CREATE OR REPLACE VIEW `OrderDetailsQuery` AS
SELECT h.OrderID AS OrderId, h.BrokerTranID AS BrokerTranId, h.ExchangeOrderNumber, h.ClientCode,
  IFNULL(NULLIF(h.ClientName,''), IFNULL(d.ClientName,'')) AS ClientName, h.TradingAccount, h.Exchange, h.Scrip,
  h.ScripCode AS `Code`, h.Symbol, h.Series, h.InstrumentName, h.InstrumentType, h.StrikePrice, h.OptionType,
  h.BuySellIndicator AS BS, h.Quantity, h.DisclosedQuantity, h.PendingQuantity, h.TotalExecutedQuantity, h.Price,
  h.TriggerPrice, CASE WHEN h.MarketOrder = 1 THEN 'MARKET' ELSE 'LIMIT' END AS MarketOrders, h.GoodTillDaysOrDates,
  h.AccRefCode AS ProOrCli, h.OrderPlacedBy, h.OrderInitiator, h.Message, h.Status, h.OrderDateTime, h.AvgPrice,
  h.OrderType, h.OrderTerms, h.ProductType, h.OrderCategory, h.TradeType, h.ExpiryDate, h.UserRemarks, h.LastModifiedTime,
  h.MarketOrder, h.TotalQuantity, h.`Group`, h.LotSize
FROM OrderHistory h
LEFT JOIN DealerClientMap d ON d.ClientID = h.ClientCode;

CREATE OR REPLACE VIEW `TradeDetails` AS
SELECT t.Exchange, t.Symbol, t.ExchangeTradeID AS TradeId, t.StrikePrice, t.OptionType, t.SymbolScripID, t.OrderType,
  t.BuySellIndicator AS BS, t.Quantity, t.Price, t.AccRefCode AS ProOrCli, t.ClientCode AS `Client`,
  IFNULL(NULLIF(t.ClientName,''), IFNULL(d.ClientName,'')) AS ClientName, t.ExchangeOrderNumber AS OrderNo,
  t.ExchangeTradeTime AS ETime, t.ExchangeTradeDate AS EDate, t.ClientCode, t.ExchangeOrderNumber, t.ProductType,
  t.InstrumentType, t.InstrumentName, t.ExpiryDate, t.ScripCode AS `Code`, t.ScripName, t.TradeLogId, t.BrokerTranID,
  t.OrderPlacedBy, t.Currency, t.Scrip, t.Series, t.ExchangeTradeTime AS FilterTime, t.Amount AS Total, t.Amount,
  t.PQFactor, t.DFCScripCode, t.AccRefCode AS ProClientId, t.Remarks, t.CPBrokerId, t.OrderEntryTime, t.TradingAccount,
  t.`Group`, t.TradeType,
  CASE WHEN EXISTS (SELECT 1 FROM TradeModifyLog m WHERE m.ExchangeTradeID = t.ExchangeTradeID AND m.Exchange = t.Exchange
    AND m.BuySellIndicator = t.BuySellIndicator) THEN 'TRUE' ELSE 'FALSE' END AS IsModified
FROM Trade t
LEFT JOIN DealerClientMap d ON d.ClientID = t.ClientCode;

-- a trade as the trade book's cache holds it: the columns OrdersBookDAL reads TradeDetails by, in their order
CREATE OR REPLACE VIEW `TradeDetailsCacheRow` AS
SELECT `Exchange`, Symbol, TradeId, StrikePrice, OptionType, SymbolScripID, OrderType, BS, Quantity, Price, ProOrCli, `Client`, ClientName,
  OrderNo, ETime, EDate, ClientCode, ExchangeOrderNumber, ProductType, InstrumentType, InstrumentName, ExpiryDate, `Code`, ScripName,
  TradeLogId, BrokerTranID, OrderPlacedBy, Currency, Scrip, Series, FilterTime, Total, Amount, PQFactor, DFCScripCode, ProClientId, Remarks,
  CPBrokerId, OrderEntryTime, IsModified
FROM TradeDetails;

CREATE OR REPLACE VIEW `TradeModifyQuery` AS
SELECT m.ExchangeTradeID, m.ExchangeOrderNo, m.BrokerTranId, m.Exchange, m.`Group`, m.Scrip, m.BuySellIndicator AS BS,
  m.Quantity, m.Price, m.Quantity * m.Price AS Amount, m.ExchangeTradeDate, m.ExchangeTradeTime, m.ClientCode,
  m.OldClientCode, m.OriginalClientCode, m.TradingAccount, m.TradeType, m.TradeModifyPlacedBy, m.TradeModifyTime, m.TradeLogId
FROM TradeModifyLog m;

-- The key the price cache gives a contract's prices (LTPCache.GetExchangeId: the exchange's number, COMNSE's and COMBSE's
-- with a minus sign, then the UMC), the ExchangeId of the net position views
DELIMITER $$
DROP FUNCTION IF EXISTS PriceCacheKey $$
CREATE FUNCTION PriceCacheKey(P_Exchange VARCHAR(20), P_UMC VARCHAR(50)) RETURNS BIGINT DETERMINISTIC
RETURN CAST(CONCAT(CASE P_Exchange WHEN 'NSE' THEN 1 WHEN 'BSE' THEN 2 WHEN 'FONSE' THEN 3 WHEN 'FOBSE' THEN 4 WHEN 'CDBSE' THEN 5
  WHEN 'CDNSE' THEN 6 WHEN 'MCX' THEN 7 WHEN 'MCXSX' THEN 8 WHEN 'NCDEX' THEN 9 WHEN 'COMNSE' THEN -10 WHEN 'COMBSE' THEN -11 END, P_UMC) AS SIGNED) $$
DELIMITER ;

-- A derivative or commodity contract as the feed quotes it: its token (the UMC), the code the program subscribes it by
-- (LookUpService's DFCSCRIPCODE of these masters, their ContractName) and its lot size (a commodity's M2M is counted in lots);
-- an order names the contract by its token or Scrip. With the details an order takes (its ScripName as TradeController's
-- GetExternalObjects takes it: the company name, FOBSE's short name)
CREATE OR REPLACE VIEW `ContractFeedCode` AS
SELECT 'FONSE' AS Exchange, Token, Scrip, ContractName, LotSize, ShortName, CompanyName AS ScripName, InstrumentName, ExpiryDate, StrikePrice, OptionType FROM FONSEScripMaster
UNION ALL SELECT 'FOBSE', Token, Scrip, ContractName, LotSize, ShortName, ShortName, InstrumentName, ExpiryDate, StrikePrice, OptionType FROM FOBSEScripMaster
UNION ALL SELECT 'CDNSE', Token, Scrip, ContractName, LotSize, ShortName, CompanyName, InstrumentName, ExpiryDate, StrikePrice, OptionType FROM CDNSEScripMaster
UNION ALL SELECT 'CDBSE', Token, Scrip, ContractName, LotSize, ShortName, CompanyName, InstrumentName, ExpiryDate, StrikePrice, OptionType FROM CDBSEScripMaster
UNION ALL SELECT 'MCX', Token, Scrip, ContractName, LotSize, ShortName, CompanyName, InstrumentName, ExpiryDate, StrikePrice, OptionType FROM MCXScripMaster
UNION ALL SELECT 'NCDEX', Token, Scrip, ContractName, LotSize, ShortName, CompanyName, InstrumentName, ExpiryDate, StrikePrice, OptionType FROM NCDEXScripMaster;

CREATE OR REPLACE VIEW `NetPositionQuery` AS
SELECT PriceCacheKey(n.Exchange, n.UMC) AS ExchangeId, n.Scrip, n.NetPositionId, 0 AS IsUpdate, n.ClientCode, n.TradingAccount, n.Exchange,
  n.`Group`, IFNULL(d.ClientName, n.ClientCode) AS `Name`, n.Series, n.ScripName, n.UMC, n.InstrumentType, n.StrikePrice,
  n.InstrumentName, n.OptionType, n.DFCScripCode AS DFCScripcode, n.ClientType, n.Symbol, n.ScripCode AS ScripId,
  n.BuyQty AS `Buy Qty`, n.BuyVal AS `Buy Val`, n.BuyAvg AS `Buy Avg`, n.SellQty AS `Sell Qty`, n.SellVal AS `Sell Val`,
  n.SellAvg AS `Sell Avg`, n.BuyQty - n.SellQty AS `Net Qty`, n.SellVal - n.BuyVal AS `Net Val`,
  CASE WHEN n.BuyQty = n.SellQty THEN 0 ELSE ABS((n.SellVal - n.BuyVal) / (n.BuyQty - n.SellQty)) END AS `Net Price`,
  n.BEPrice AS `Break Even Price`, n.MarketPrice, (n.BuyQty - n.SellQty) * n.MarketPrice AS MTMVPos,
  n.SellVal - n.BuyVal + (n.BuyQty - n.SellQty) * n.MarketPrice AS `MTMG/L`, n.BPL, n.LastUpdatedDate,
  CASE WHEN n.BuyLot > 0 THEN n.BuyQty / n.BuyLot ELSE 0 END AS BuyLot,
  CASE WHEN n.SellLot > 0 THEN n.SellQty / n.SellLot ELSE 0 END AS SellLot,
  CASE WHEN n.BuyLot > 0 THEN (n.BuyQty - n.SellQty) DIV n.BuyLot ELSE 0 END AS NetLot,
  n.BuyQty * n.ContractSize AS BuyWeight, n.SellQty * n.ContractSize AS SellWeight,
  (n.BuyQty - n.SellQty) * n.ContractSize AS NetWeight,
  -- the contract's lot size from its exchange's scrip master; 1 (a share a lot) where the master has none
  IFNULL(NULLIF(CASE n.Exchange WHEN 'NSE' THEN (SELECT MAX(s.LotSize) FROM NSEScripMaster s WHERE n.Scrip IN (CAST(s.Token AS CHAR), s.Scrip))
    WHEN 'BSE' THEN (SELECT MAX(s.LotSize) FROM BSEScripMaster s WHERE n.Scrip IN (CAST(s.Token AS CHAR), s.Scrip))
    WHEN 'FONSE' THEN (SELECT MAX(s.LotSize) FROM FONSEScripMaster s WHERE n.Scrip IN (CAST(s.Token AS CHAR), s.Scrip))
    WHEN 'FOBSE' THEN (SELECT MAX(s.LotSize) FROM FOBSEScripMaster s WHERE n.Scrip IN (CAST(s.Token AS CHAR), s.Scrip))
    WHEN 'CDNSE' THEN (SELECT MAX(s.LotSize) FROM CDNSEScripMaster s WHERE n.Scrip IN (CAST(s.Token AS CHAR), s.Scrip))
    WHEN 'MCX' THEN (SELECT MAX(s.LotSize) FROM MCXScripMaster s WHERE n.Scrip IN (CAST(s.Token AS CHAR), s.Scrip))
    WHEN 'NCDEX' THEN (SELECT MAX(s.LotSize) FROM NCDEXScripMaster s WHERE n.Scrip IN (CAST(s.Token AS CHAR), s.Scrip)) END, 0), 1) AS LotSize, n.NetPositionType, n.ContractSize,
  n.TradeType, n.M2M, n.OpenPosition, CAST(0 AS DECIMAL(18,2)) AS MaxSingleOrderQty, n.Symbol AS Underlying,
  n.M2M AS CalcM2M, n.SellVal - n.BuyVal + (n.BuyQty - n.SellQty) * n.MarketPrice AS `CalcMTMG/L`,
  -- IsM2MCal: 0 for a bought option, whose M2M the Option Buy M2M Calculation preference (OptionBuyM2MCalInNP) leaves out when off
  (n.BuyQty - n.SellQty) * n.MarketPrice AS CalcMTMVPos, '' AS TouchLine, 0 AS BidPrice, 0 AS OfferPrice,
  IF(n.OptionType IN ('CE', 'PE') AND n.BuyQty > n.SellQty, 0, 1) AS IsM2MCal, n.BuyAvg AS BuyAverage, n.SellAvg AS SellAverage, n.ProductType, n.ISINCode, n.LastTradedPrice, n.OpenQuantity,
  n.OpenPrice, '' AS `User`, n.BuyQty, n.SellQty
FROM NetPosition n
LEFT JOIN DealerClientMap d ON d.ClientID = n.ClientCode;

-- a position as the net position window's cache takes it: the columns TradesDAL.GetRow reads NetPositionQuery by, in their order,
-- which are the cache's first columns (OrdersBookDAL's); the cache copies rows by position and computes its columns from CalcM2M on
CREATE OR REPLACE VIEW `NetPositionCacheRow` AS
SELECT ExchangeId, Scrip, NetPositionId, IsUpdate, ClientCode, TradingAccount, `Exchange`, `Group`, `Name`, Series, ScripName, UMC,
  InstrumentType, StrikePrice, InstrumentName, OptionType, DFCScripcode, ClientType, Symbol, `Buy Qty`, `Buy Val`, `Buy Avg`, `Sell Qty`,
  `Sell Val`, `Sell Avg`, `Net Qty`, `Net Val`, `Net Price`, `Break Even Price`, MarketPrice, MTMVPos, `MTMG/L`, BPL, LastUpdatedDate,
  BuyLot, SellLot, NetLot, BuyWeight, SellWeight, NetWeight, LotSize, NetPositionType, ContractSize, TradeType, M2M, OpenPosition,
  MaxSingleOrderQty, Underlying, MarketPrice AS UnderlyingPrice
FROM NetPositionQuery;

CREATE OR REPLACE VIEW `SelfNetPositionQuery` AS
SELECT PriceCacheKey(n.Exchange, n.UMC) AS ExchangeId, n.NetPositionId, 0 AS IsUpdate, n.ClientCode AS `Name`, n.Scrip, n.Series, n.ScripName,
  n.BuyQty AS `Buy Qty`, n.BuyVal AS `Buy Val`, n.BuyAvg AS `Buy Avg`, n.SellQty AS `Sell Qty`, n.SellVal AS `Sell Val`,
  n.SellAvg AS `Sell Avg`, n.BuyQty - n.SellQty AS `Net Qty`, n.SellVal - n.BuyVal AS `Net Val`,
  CASE WHEN n.BuyQty = n.SellQty THEN 0 ELSE ABS((n.SellVal - n.BuyVal) / (n.BuyQty - n.SellQty)) END AS `Net Price`,
  n.BEPrice AS `Break Even Price`, n.MarketPrice, (n.BuyQty - n.SellQty) * n.MarketPrice AS MTMVPos,
  n.SellVal - n.BuyVal + (n.BuyQty - n.SellQty) * n.MarketPrice AS `MTMG/L`, n.ClientCode, n.`Group` AS `Group Id`,
  n.`Group`, n.BPL, n.TradingAccount, n.Exchange, n.LastUpdatedDate, n.UMC, n.InstrumentType, n.StrikePrice,
  n.InstrumentName, n.OptionType,
  CASE WHEN n.LotSize > 0 THEN n.BuyQty / n.LotSize ELSE 0 END AS BuyLot,
  CASE WHEN n.LotSize > 0 THEN n.SellQty / n.LotSize ELSE 0 END AS SellLot,
  CASE WHEN n.LotSize > 0 THEN (n.BuyQty - n.SellQty) DIV n.LotSize ELSE 0 END AS NetLot,
  n.BuyQty * n.ContractSize AS BuyWeight, n.SellQty * n.ContractSize AS SellWeight,
  (n.BuyQty - n.SellQty) * n.ContractSize AS NetWeight, n.LotSize, n.NetPositionType, n.ContractSize, n.TradeType,
  n.DFCScripCode, n.ClientType, n.Symbol, n.M2M, n.OpenPosition, CAST(0 AS DECIMAL(18,2)) AS MaxSingleOrderQty,
  n.Symbol AS Underlying, n.M2M AS CalcM2M, n.SellVal - n.BuyVal + (n.BuyQty - n.SellQty) * n.MarketPrice AS `CalcMTMG/L`,
  (n.BuyQty - n.SellQty) * n.MarketPrice AS CalcMTMVPos, n.M2M AS cM2M, '' AS TouchLine, 0 AS BidPrice, 0 AS OfferPrice,
  IF(n.OptionType IN ('CE', 'PE') AND n.BuyQty > n.SellQty, 0, 1) AS IsM2MCal
FROM SelfNetPosition n;

CREATE OR REPLACE VIEW `ClientwiseNetPosition` AS
SELECT ClientCode, TradingAccount, Exchange, `Group`, Scrip, SellQty AS SellQuantity, SellAvg AS SellPrice,
  SellVal AS SellAmount, BuyQty AS BuyQuantity, BuyAvg AS BuyPrice, BuyVal AS BuyAmount, OpenPosition, OpenQuantity,
  OpenPrice, LastTradedPrice, M2M, BPL, ContractSize, ProductType, TradeType, BEPrice
FROM NetPosition;

CREATE OR REPLACE VIEW `RemarksWiseNetPosition` AS
SELECT t.ClientCode, t.Remarks, t.Exchange, t.Scrip, t.TradingAccount, t.`Group`, t.TradeType AS `Type`,
  'EXPIRYWISE' AS NetPositionType,
  SUM(CASE WHEN t.BuySellIndicator = 'B' THEN t.Quantity ELSE 0 END) AS BuyQuantity,
  SUM(CASE WHEN t.BuySellIndicator = 'B' THEN t.Amount ELSE 0 END) AS BuyAmount,
  IFNULL(SUM(CASE WHEN t.BuySellIndicator = 'B' THEN t.Amount END) / SUM(CASE WHEN t.BuySellIndicator = 'B' THEN t.Quantity END), 0) AS BuyPrice,
  SUM(CASE WHEN t.BuySellIndicator = 'S' THEN t.Quantity ELSE 0 END) AS SellQuantity,
  SUM(CASE WHEN t.BuySellIndicator = 'S' THEN t.Amount ELSE 0 END) AS SellAmount,
  IFNULL(SUM(CASE WHEN t.BuySellIndicator = 'S' THEN t.Amount END) / SUM(CASE WHEN t.BuySellIndicator = 'S' THEN t.Quantity END), 0) AS SellPrice,
  SUM(CASE WHEN t.BuySellIndicator = 'B' THEN t.Quantity ELSE -t.Quantity END) AS OpenQuantity,
  SUM(CASE WHEN t.BuySellIndicator = 'S' THEN t.Amount ELSE -t.Amount END) AS OpenAmount,
  IFNULL(ABS(SUM(CASE WHEN t.BuySellIndicator = 'S' THEN t.Amount ELSE -t.Amount END) / NULLIF(SUM(CASE WHEN t.BuySellIndicator = 'B' THEN t.Quantity ELSE -t.Quantity END), 0)), 0) AS OpenPrice,
  CASE WHEN SUM(CASE WHEN t.BuySellIndicator = 'B' THEN t.Quantity ELSE -t.Quantity END) > 0 THEN 'B'
       WHEN SUM(CASE WHEN t.BuySellIndicator = 'B' THEN t.Quantity ELSE -t.Quantity END) < 0 THEN 'S' ELSE '' END AS OpenPosition,
  MAX(t.Price) AS LastTradePrice, 0 AS M2M, 0 AS BPL
FROM Trade t
GROUP BY t.ClientCode, t.Remarks, t.Exchange, t.Scrip, t.TradingAccount, t.`Group`, t.TradeType;

-- the dealer's OI book (OIBookForm) and the terminal's
CREATE OR REPLACE VIEW `FADEALEROIBOOKQUERY` AS SELECT * FROM FADealerOIBook;
CREATE OR REPLACE VIEW `FAOIBOOKQUERY` AS SELECT * FROM FATerminalOIBook;

CREATE OR REPLACE VIEW `sliceorderquery` AS
SELECT s.*, (SELECT COUNT(*) FROM OrderSlicingDetails d WHERE d.OrderSliceId = s.OrderSliceID) AS SliceCount
FROM SliceOrder s;
-- The order slicing window's grid (report ORDERSLICING): each slice of a slicing plan, its order fields under the names
-- BulkOrderView and the slicing window read them by; a grid with no stored profile shows these columns.
CREATE OR REPLACE VIEW `ORDERSLICING` AS
SELECT d.Exchange, d.InstrumentName AS KD3, d.Code AS KCode, d.Symbol AS KSymbol, d.Series AS KSeries, s.ScripName AS KScripName,
  d.ExpiryDate AS KD5, d.StrikePrice, d.OptionType AS KD7, d.BuySellType, d.TotalQuantity AS Quantity, d.Price, d.TriggerPrice,
  d.ProOrCli AS KProCli, d.ClientCode, d.ProductType, s.OrderTerms, d.TermValidity, s.MarketSegment, s.CPBrokerId AS CounterPartyBrokerID,
  s.DisclosedQuantity, s.AuctionNo, s.DeliveryType AS KDelvType, s.OrderCategory, d.SliceStatus, d.SliceType, d.SliceScheduledTime,
  s.SlicingHeldQty, d.OrderId, d.SliceDetailID AS SequenceNo
FROM OrderSlicingDetails d JOIN SliceOrder s ON s.OrderSliceID = d.OrderSliceId;

-- The holdings as the download stored them: in AssetReport when the login reply sets AutoAsset, else in DPHoldingReport
-- (the two tables have the same columns).
CREATE OR REPLACE VIEW `AssetReportView` AS
SELECT a.*, a.TotalAssetQty * a.LastTradedPrice AS MarketValue FROM AssetReport a
UNION ALL SELECT h.*, h.TotalAssetQty * h.LastTradedPrice AS MarketValue FROM DPHoldingReport h;

CREATE OR REPLACE VIEW `DPHoldingReportView` AS
SELECT h.*, h.AMSID AS InternalDPId, h.CalcM2M AS M2M, h.TotalAssetQty * h.LastTradedPrice AS MarketValue FROM DPHoldingReport h;

CREATE OR REPLACE VIEW `V_SIPDetailMaster` AS
SELECT s.SIPCode, s.SIPName, s.ClientCode, s.TradingAccount, s.StartDate, s.EndDate, s.Amount, s.Quantity, s.SIPType,
  s.WeightedPercent, s.PrvTriggerDate, s.NextTriggerDate, s.IsActive, s.Source, s.CreatedOn, s.CreatedBy, s.ModifiedOn,
  s.ModifiedBy, IFNULL(f.Name, s.Frequency) AS Frequency, IFNULL(d.ClientName, '') AS ClientName,
  CASE WHEN s.IsActive = 0 THEN 2 WHEN s.EndDate <> '' AND s.EndDate < DATE_FORMAT(NOW(), '%Y-%m-%d') THEN 3
       WHEN IFNULL(s.PrvTriggerDate, '') = '' THEN 0 ELSE 1 END AS `Status`
FROM SIPDetailMaster s
LEFT JOIN SIPFrequencyMaster f ON f.FrequencyID = s.Frequency
LEFT JOIN DealerClientMap d ON d.ClientID = s.ClientCode;

-- A client's settlement position in one security across exchanges, keyed on ScripId: the ISIN for NSE and
-- BSE, the DFC scrip code for the others (the scrip when neither is known). USP_CombinedNetPosition reads it.
-- The cache keys its rows on ClientCode, TradingAccount, InstrumentType, ScripId, ISINCode and NetPositionType,
-- so none of them is NULL.
-- MarketPrice and MarketPriceOf are set in the cache from live quotes; CalcM2M comes last because the
-- cache replaces it with a computed column and copies the other values by position.
CREATE OR REPLACE VIEW `COMBINEDNETPOSITION` AS
SELECT MIN(n.NetPositionId) AS NetPositionId, IFNULL(n.ClientCode, '') AS ClientCode,
  IFNULL(n.TradingAccount, '') AS TradingAccount,
  MAX(CASE WHEN n.Exchange IN ('NSE', 'BSE') THEN 'Equity' WHEN n.Exchange IN ('FONSE', 'FOBSE') THEN 'Derivative'
           WHEN n.Exchange IN ('CDNSE', 'CDBSE', 'MCXSX') THEN 'Currency'
           WHEN n.Exchange IN ('MCX', 'NCDEX', 'COMNSE', 'COMBSE') THEN 'Commodity' ELSE 'Equity' END) AS MarketSegment,
  GROUP_CONCAT(DISTINCT n.Exchange ORDER BY n.Exchange) AS Exchange, MAX(n.Scrip) AS Scrip, MAX(n.Symbol) AS Symbol,
  MAX(n.ScripName) AS ScripName, MAX(n.Series) AS Series, MAX(n.InstrumentName) AS InstrumentName,
  IFNULL(MAX(n.InstrumentType), '') AS InstrumentType, MAX(n.StrikePrice) AS StrikePrice, MAX(n.OptionType) AS OptionType,
  IFNULL(MAX(n.ISINCode), '') AS ISINCode, MAX(n.DFCScripCode) AS DFCScripCode,
  IF(n.Exchange IN ('NSE', 'BSE') AND IFNULL(n.ISINCode, '') <> '', n.ISINCode, IFNULL(NULLIF(n.DFCScripCode, ''), IFNULL(n.Scrip, ''))) AS ScripId,
  MAX(n.ProductType) AS ProductType, MAX(n.TradeType) AS TradeType, n.NetPositionType,
  SUM(n.BuyQty) AS `Buy Qty`, SUM(n.BuyVal) AS `Buy Val`, IFNULL(SUM(n.BuyVal) / NULLIF(SUM(n.BuyQty), 0), 0) AS `Buy Avg`,
  SUM(n.SellQty) AS `Sell Qty`, SUM(n.SellVal) AS `Sell Val`, IFNULL(SUM(n.SellVal) / NULLIF(SUM(n.SellQty), 0), 0) AS `Sell Avg`,
  SUM(n.BuyQty - n.SellQty) AS `Net Qty`, SUM(n.SellVal - n.BuyVal) AS `Net Val`,
  IFNULL(ABS(SUM(n.SellVal - n.BuyVal) / NULLIF(SUM(n.BuyQty - n.SellQty), 0)), 0) AS `Net Price`,
  SUM(IF(n.BuyLot > 0, n.BuyQty / n.BuyLot, 0)) AS BuyLot, SUM(IF(n.BuyLot > 0, n.SellQty / n.BuyLot, 0)) AS SellLot,
  SUM(IF(n.BuyLot > 0, (n.BuyQty - n.SellQty) DIV n.BuyLot, 0)) AS NetLot, MAX(n.BuyLot) AS LotSize,
  MAX(n.ContractSize) AS ContractSize,
  CASE WHEN SUM(n.BuyQty - n.SellQty) > 0 THEN 'B' WHEN SUM(n.BuyQty - n.SellQty) < 0 THEN 'S' ELSE '' END AS OpenPosition,
  MAX(n.MarketPrice) AS MarketPrice, '' AS MarketPriceOf, MAX(n.LastTradedPrice) AS LastTradedPrice, SUM(n.M2M) AS M2M,
  SUM(n.BPL) AS BPL, MAX(n.LastUpdatedDate) AS LastUpdatedDate, SUM(n.M2M) AS CalcM2M
FROM NetPosition n
WHERE n.NetPositionType = 'Settlement'
GROUP BY n.ClientCode, n.TradingAccount, n.NetPositionType,
  IF(n.Exchange IN ('NSE', 'BSE') AND IFNULL(n.ISINCode, '') <> '', n.ISINCode, IFNULL(NULLIF(n.DFCScripCode, ''), IFNULL(n.Scrip, '')));

-- Preference rows the code updates in place (UPDATE PreferencesSetting ... WHERE PreferenceKey = ...):
-- a fresh database needs them present, with the defaults the code starts from (live chat shipped on).
INSERT INTO PreferencesSetting (PreferenceKey, PreferenceValue, PreferenceType)
SELECT d.k, d.v, d.t FROM (
  SELECT 'IsServerSideportfolio' AS k, '0' AS v, 'OtherPreferences' AS t UNION ALL
  SELECT 'ShowProfilePicture', '0', 'OtherPreferences' UNION ALL
  SELECT 'IsLiveChatOn', '1', 'OtherPreferences' UNION ALL
  SELECT 'SelectedPROClient', '', 'OtherPreferences' UNION ALL
  SELECT 'IsPROClient', '0', 'OtherPreferences' UNION ALL
  SELECT 'Source', '6', 'OtherPreferences' UNION ALL
  SELECT 'IsQtyNCDEXFT', '0', 'OtherPreferences' UNION ALL
  SELECT 'IsQtyNCDEXMPU', '0', 'OtherPreferences' UNION ALL
  SELECT 'IsTrendIndicatorInAdvanceMP', '0', 'OtherPreferences' UNION ALL
  SELECT 'InMemoryAssetReport', '0', 'OtherPreferences' UNION ALL
  SELECT 'InMemoryOrderAndTrade', '0', 'OtherPreferences' UNION ALL
  SELECT 'IsLoadNetPosition', '0', 'GeneralPreferences' UNION ALL
  SELECT 'IsAsciiFeedStructure', '0', 'GeneralPreferences' UNION ALL
  SELECT 'IsHistoryPacketFromService', '0', 'GeneralPreferences' UNION ALL
  SELECT 'IsDepthHistoryPacketFromService', '0', 'GeneralPreferences' UNION ALL
  SELECT 'IsDefaultSecurityAlert', '0', 'GeneralPreferences' UNION ALL
  SELECT 'IsAutoOnlineBackUponlogout', '0', 'GeneralPreferences' UNION ALL
  SELECT 'DefaultWorkSpace', '', 'WorkSpacePreferences' UNION ALL
  SELECT 'IsAutoLockWorkstation', '0', 'WorkSpacePreferences' UNION ALL
  SELECT 'LockWorkStationTime', '30', 'WorkSpacePreferences' UNION ALL
  SELECT 'FTLiteAutoLockWorkstation', '0', 'WorkSpacePreferences' UNION ALL
  SELECT 'FTLiteLockWorkStationTime', '30', 'WorkSpacePreferences') d
WHERE NOT EXISTS (SELECT 1 FROM PreferencesSetting p WHERE p.PreferenceKey = d.k AND p.PreferenceType = d.t);

-- The other preferences the preferences window's OK saves (PTPreferences.SaveOtherPreferenceDetails updates only the rows
-- that exist), with the program's defaults (PreferencesController) or, where it has none the window offers, the window's:
-- the search delay's floor, the ticker speed bars, the first multi-leg count (an empty one would not be read back), the
-- equity underlying price, and 09:15 for the expiry strategy's start.
INSERT INTO PreferencesSetting (PreferenceKey, PreferenceValue, PreferenceType)
SELECT d.k, d.v, 'OtherPreferences' FROM (
  SELECT 'MarketWatchID' AS k, '0' AS v UNION ALL SELECT 'IsSymbolTrendColor', '1' UNION ALL
  SELECT 'IsIncludeUnderlying', '0' UNION ALL SELECT 'IsIncludeOther', '0' UNION ALL
  SELECT 'MarketWatchScripSearchDelayTime', '100' UNION ALL SELECT 'EquityTicker', '0' UNION ALL
  SELECT 'EquityTickerSpeed', '5' UNION ALL SELECT 'DerivativesTicker', '0' UNION ALL
  SELECT 'DerivativesTickerSpeed', '5' UNION ALL SELECT 'IntegratedTicker', '0' UNION ALL
  SELECT 'IntegratedTickerSpeed', '5' UNION ALL SELECT 'IsRefreshAfterFixedInterval', '0' UNION ALL
  SELECT 'RefreshInterval', '0' UNION ALL SELECT 'InterestRate', '10' UNION ALL SELECT 'Dividend', '0' UNION ALL
  SELECT 'Volatility', '0' UNION ALL SELECT 'IsUnderlyingPriceEquities', '1' UNION ALL
  SELECT 'IsUnderlyingPriceFutures', '0' UNION ALL SELECT 'UnderlyingPriceFromEquitieLTP', 'True' UNION ALL
  SELECT 'DynamicUpdateInTheMoneyOnContractFeed', '0' UNION ALL SELECT 'IsReportGalleryInsideOutside', '0' UNION ALL
  SELECT 'IsExpiryStrategyEnable', '0' UNION ALL SELECT 'ExpiryStrategyStartTime', '01/01/2000 09:15:00 AM' UNION ALL
  SELECT 'PortfolioSelectionOnMarketWatchOpen', '0' UNION ALL SELECT 'IsMarketWatchTabWise', '0' UNION ALL
  SELECT 'IsMarketWatchOutside', '0' UNION ALL SELECT 'IsExpiryScripMonthWiseInPortfolio', '0' UNION ALL
  SELECT 'FTServerSideportfolio', '0' UNION ALL SELECT 'IsAutoReconnect', '1' UNION ALL SELECT 'IsOpenMDepth', '0' UNION ALL
  SELECT 'IsEnableHeatMapOnMW', '0' UNION ALL SELECT 'IsMPEnableHeatMapOnMW', '0' UNION ALL
  SELECT 'IsDisplayOREMessage', '0' UNION ALL SELECT 'IsMarketToLimitMsg', '0' UNION ALL
  SELECT 'IsActiveWindowOnTopOfMWatch', '0' UNION ALL SELECT 'IsMPOpenNetPositionSelectedScrip', '0' UNION ALL
  SELECT 'IsFTOpenNetPositionSelectedScrip', '0' UNION ALL SELECT 'IsWeblinkOpenClientWindow', '0' UNION ALL
  SELECT 'IsMaintainSelectectedRowInGrid', '0' UNION ALL SELECT 'IsOpenTradeOrderselectedScrip', '0' UNION ALL
  SELECT 'FTLiteDynamicUpdateMTMInDPHolding', '0' UNION ALL SELECT 'IsDynamicUpdateMTMInDPHolding', '0' UNION ALL
  SELECT 'IsDisplayM2MBPL', '0' UNION ALL SELECT 'DefaultMultiLegProductType', '' UNION ALL
  SELECT 'MultiLegNo', '2' UNION ALL SELECT 'IsCancelOrderOnKeyDown', '0' UNION ALL
  SELECT 'EnableCombineMDepth', '0' UNION ALL SELECT 'MPPopupRequiredOnReconnectforDownload', '0' UNION ALL
  SELECT 'FTPopupRequiredOnReconnectforDownload', '0' UNION ALL SELECT 'IsIndexViewAboveAll', '0' UNION ALL
  SELECT 'OptionBuyM2MCalInNP', '0' UNION ALL SELECT 'M2MBPLColorInNP', '0' UNION ALL SELECT 'ApplyTheam', '1' UNION ALL
  SELECT 'AssetReportM2MCalcIncludePendingQty', '0' UNION ALL SELECT 'ApiEncryptionApply', '0' UNION ALL
  SELECT 'StatusWiseOrderBookSorting', '1' UNION ALL SELECT 'IsOpenMarketDepth', '3' UNION ALL
  SELECT 'AllowSpecialPermission', '0' UNION ALL SELECT 'ServersideSqrOffPositionwithBulkOrder', '0' UNION ALL
  SELECT 'OpenOrderFormAsPerActiveWindow', '0' UNION ALL SELECT 'SyncServerTime', '0' UNION ALL
  SELECT 'ChartInMarketPicture', '0' UNION ALL SELECT 'F6WithOutMarketAnalysisData', '0' UNION ALL
  SELECT 'NSEBSELTPElseTouchline', '0' UNION ALL SELECT 'IsVoiceControl', '0' UNION ALL
  SELECT 'confidenceLevel', '' UNION ALL SELECT 'SavePortfolioAutomatic', '0' UNION ALL
  SELECT 'IsASMGSMOrderAlert', '0' UNION ALL SELECT 'DefaultCPBrokerDisplay', '0' UNION ALL
  SELECT 'LoginwithLastLoginId', '0' UNION ALL SELECT 'MarketOrderfromAssetreport', '0' UNION ALL
  SELECT 'RemoveBlankCPBroker', '0' UNION ALL SELECT 'HideScripDescriptionToolTip', '0' UNION ALL
  SELECT 'IsAutoOrderFormClose', '0' UNION ALL SELECT 'InMemoryOrderForm', '0') d
WHERE NOT EXISTS (SELECT 1 FROM PreferencesSetting p WHERE p.PreferenceKey = d.k AND p.PreferenceType = 'OtherPreferences');

-- MCX order quantities in lots, as the preferences window (PTPreferences) starts on a new install: "MCX, COMNSE and COMBSE
-- Feed & Order Routing in Lot"; the order windows take the quantity typed only with a quantity preference (DataEntryView)
INSERT INTO PreferencesSetting (PreferenceKey, PreferenceValue, PreferenceType, MarketSegment, UserDefined)
SELECT 'IsLot', '1', 'OrderPreferences', 'MCX', '0' FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM PreferencesSetting WHERE PreferenceKey = 'IsLot' AND PreferenceType = 'OrderPreferences' AND MarketSegment = 'MCX');

-- The market segments the preferences window's order tab offers for the dealer's exchanges of the shipped data (NSE, BSE,
-- FONSE, MCX; by MarketSegmentName, as PTPreferences maps them), and each one's default product and validity as
-- PreferencesController starts them: the tab's Apply (SaveOrderDetails) updates only the segment's rows that exist with
-- UserDefined = 0.
INSERT INTO MarketSegment (MarketSegmentID, MarketSegmentName, MarketSegment)
SELECT d.i, d.n, d.n FROM (SELECT 1 AS i, 'NSE EQ' AS n UNION ALL SELECT 2, 'NSE FO' UNION ALL SELECT 3, 'BSE' UNION ALL SELECT 4, 'MCX') d
WHERE NOT EXISTS (SELECT 1 FROM MarketSegment m WHERE m.MarketSegmentName = d.n);
INSERT INTO PreferencesSetting (PreferenceKey, PreferenceValue, PreferenceType, MarketSegment, UserDefined)
SELECT d.k, d.v, 'OrderPreferences', m.MarketSegmentName, '0' FROM MarketSegment m
JOIN (SELECT 'MarginOrDelivery' AS k, 'DELIVERY' AS v UNION ALL SELECT 'Validity', 'DAY') d
  ON d.k = 'MarginOrDelivery' OR m.MarketSegmentName IN ('NSE EQ', 'NSE FO')
WHERE NOT EXISTS (SELECT 1 FROM PreferencesSetting p WHERE p.PreferenceKey = d.k AND p.PreferenceType = 'OrderPreferences' AND p.MarketSegment = m.MarketSegmentName);

-- Features the code marks as seen (UPDATE NewFunctionality SET `Value` = <time> WHERE `Key` = ...).
INSERT INTO NewFunctionality (`Key`, `Value`)
SELECT d.k, '' FROM (SELECT 'OrderbyMyPosition' AS k UNION ALL SELECT 'OrderbyCombinePosition' UNION ALL SELECT 'OrderbyPosition') d
WHERE NOT EXISTS (SELECT 1 FROM NewFunctionality n WHERE n.`Key` = d.k);

-- The message types whose columns the Message Column Selection window keeps (UPDATE reversemessagecolumnselection ... WHERE
-- ReverseMessageType = ...), none chosen yet.
INSERT INTO ReverseMessageColumnSelection (ReverseMessageType, ReverseMessageColumn)
SELECT d.t, '' FROM (SELECT 'Order Response' AS t UNION ALL SELECT 'Modify Order' UNION ALL SELECT 'Cancel Orders' UNION ALL
  SELECT 'Rejected Order' UNION ALL SELECT 'Trade' UNION ALL SELECT 'Partial Trade') d
WHERE NOT EXISTS (SELECT 1 FROM ReverseMessageColumnSelection r WHERE r.ReverseMessageType = d.t);

-- The quote columns by the IDs the forms bind (SnapQuoteEquity, DataWindow, MarketPicture) and the
-- packet fields and net position figures MarketPictureView reads under those keys.
INSERT IGNORE INTO ColumnDefinition (ID, Source, `Key`, DisplayText, ColumnType, Calculate, Expression, FieldToCompare, UpImageKey, DownImageKey, EqualImageKey) VALUES
  (2, 'QP', 'MARKETTYPE', 'Market Type', 'String', 0, '', '', '', '', ''),
  (15, 'QP', 'BIDQTY', 'Buy Qty', 'Integer', 0, '', '', '', '', ''),
  (16, 'QP', 'BIDPRICE', 'Buy Price', 'Number', 0, '', '', '', '', ''),
  (17, 'QP', 'OFFERPRICE', 'Sell Price', 'Number', 0, '', '', '', '', ''),
  (18, 'QP', 'OFFERQTY', 'Sell Qty', 'Integer', 0, '', '', '', '', ''),
  (20, 'QP', 'TREND', 'Trend', 'Custom', 0, '', 'LTP', 'TREND_up.gif', 'TREND_down.gif', 'Trend_Equall.gif'),
  (25, 'QP', '%CHANGE', '% Change', 'Number', 0, '', '', '', '', ''),
  (26, 'QP', 'WEIGHTEDAVERAGE', 'ATP', 'Number', 0, '', '', '', '', ''),
  (27, 'QP', 'HIGH', 'High', 'Number', 0, '', '', '', '', ''),
  (28, 'QP', 'LOW', 'Low', 'Number', 0, '', '', '', '', ''),
  (29, 'QP', 'OPEN', 'Open', 'Number', 0, '', '', '', '', ''),
  (30, 'QP', 'CLOSE', 'Close', 'Number', 0, '', '', '', '', ''),
  (31, 'QP', 'TOTALBUYQTY', 'Total Buy Qty', 'Integer', 0, '', '', '', '', ''),
  (32, 'QP', 'TOTALSELLQTY', 'Total Sell Qty', 'Integer', 0, '', '', '', '', ''),
  (33, 'QP', 'OPENINTEREST', 'OI', 'Number', 0, '', '', '', '', ''),
  (34, 'QP', 'LASTTRADETIME', 'Last Trade Time', 'String', 0, '', '', '', '', ''),
  (36, 'QP', 'NETCHANGE', 'Change', 'Number', 0, '', '', '', '', ''),
  (56, 'QP', 'LTP', 'LTP', 'Number', 0, '', '', '', '', ''),
  (65, 'QP', 'CLOSE', 'Prev Close', 'Number', 0, '', '', '', '', ''),
  (73, 'QP', 'LTQ', 'LTQ @ LTP', 'Number', 1, '{LTQ}  @  {LTP}', '', '', '', ''),
  (825, 'QP', 'TTV', 'Value', 'Number', 1, '', '', '', '', ''),
  (826, 'QP', 'QUANTITY', 'Net Qty', 'Number', 0, '', '', '', '', ''),
  (827, 'QP', 'GAINLOSS', 'Gain/Loss', 'Number', 0, '', '', '', '', ''),
  (828, 'QP', 'MTMPOS', 'MTM Pos', 'Number', 0, '', '', '', '', ''),
  (830, 'QP', 'BPL', 'BPL', 'Number', 0, '', '', '', '', ''),
  (861, 'QP', '52WEEKSHIGH', '52 Weeks High', 'Number', 0, '', '', '', '', ''),
  (862, 'QP', '52WEEKSLOW', '52 Weeks Low', 'Number', 0, '', '', '', '', ''),
  (878, 'QP', 'TTQ', 'Volume', 'Integer', 0, '', '', '', '', ''),
  (879, 'QP', 'VALUEINLACS', 'Value In Lacs', 'Number', 0, '', '', '', '', ''),
  (1104, 'QP', 'VOLINLOT', 'Vol In Lot', 'String', 0, '', '', '', '', ''),
  (3062, 'QP', 'CALCM2M', 'M2M', 'String', 0, '', '', '', '', ''),
  (4001, 'QP', 'BIDPRICE', 'Best Buy Price', 'Number', 0, '', '', '', '', ''),
  (4002, 'QP', 'BIDQTY', 'Best Buy Qty', 'Integer', 0, '', '', '', '', ''),
  (4003, 'QP', 'OFFERPRICE', 'Best Sell Price', 'Number', 0, '', '', '', '', ''),
  (4004, 'QP', 'OFFERQTY', 'Best Sell Qty', 'Integer', 0, '', '', '', '', '');
-- The market watch's scrip columns, and the quote columns a watch shows before its profile is saved.
INSERT IGNORE INTO ColumnDefinition (ID, Source, `Key`, DisplayText, ColumnType) VALUES
  (1, 'QP', 'EXCHANGE', 'Exchange', 'String'),
  (3, 'QP', 'SYMBOL', 'Symbol', 'String');
UPDATE ColumnDefinition SET IsAlwaysSelected = 1 WHERE ID IN (1, 3, 15, 16, 17, 18, 56, 36, 25, 878, 29, 27, 28, 30);
-- The basket trading grid's columns (BasketTradingDataItem fields; Add reads the exchange, symbol and weightage at 0, 2 and 5).
INSERT IGNORE INTO ColumnDefinition (ID, Source, `Key`, DisplayText, ColumnType) VALUES
  (5101, 'BT', 'EXCHANGE', 'Exchange', 'String'), (5102, 'BT', 'CODE', 'Code', 'String'), (5103, 'BT', 'SYMBOL', 'Symbol', 'String'),
  (5104, 'BT', 'SERIES', 'Series', 'String'), (5105, 'BT', 'BUYSELLTYPE', 'B/S', 'String'), (5106, 'BT', 'WEIGHTAGE', 'Weightage', 'Number'),
  (5107, 'BT', 'LTP', 'Market Price', 'Number'), (5108, 'BT', 'COUNTERTOUCHLINE', 'Counter TouchLine', 'Number'),
  (5109, 'BT', 'ACTUALPRICE', 'Price', 'Number'), (5110, 'BT', 'VALUE', 'Value', 'Number'), (5111, 'BT', 'ACTUALQTY', 'Qty', 'Integer'),
  (5112, 'BT', 'ACTUALVALUE', 'Actual Value', 'Number');

-- The columns of the views whose source no other definition serves, in the order their sources hold the fields: the
-- depth levels (MP, as MDepthPacket numbers them, so a view sorts by field), the tick and filtered watches (TW; 824 the
-- value in lacs TickWatchFormData computes, SATISFIEDCONDITION the condition it shows), the combined depth's tables
-- (CMP), a market's session status (MS), the auction chain (AU; GROUP, TICKSIZE, COMPANYNAME as a BSE auction looks
-- them up) and the security list, contract list and suspended securities (DO, the scrip master's fields).
INSERT IGNORE INTO ColumnDefinition (ID, Source, `Key`, DisplayText, ColumnType) VALUES
  (5201, 'MP', 'BUYNOOFORDERS', 'Buy Orders', 'Integer'), (5202, 'MP', 'BESTBUYQTY', 'Buy Qty', 'Integer'),
  (5203, 'MP', 'BESTBUYRATE', 'Buy Price', 'Number'), (5204, 'MP', 'BESTSELLRATE', 'Sell Price', 'Number'),
  (5205, 'MP', 'BESTSELLQTY', 'Sell Qty', 'Integer'), (5206, 'MP', 'SELLNOOFORDERS', 'Sell Orders', 'Integer'),
  (801, 'TW', 'EXCHANGE', 'Exchange', 'String'), (802, 'TW', 'SYMBOL', 'Symbol', 'String'), (803, 'TW', 'LTP', 'LTP', 'Number'),
  (804, 'TW', 'LTQ', 'LTQ', 'Integer'), (805, 'TW', 'LASTTRADETIME', 'Last Trade Time', 'String'),
  (806, 'TW', 'TTQ', 'Volume', 'Integer'), (807, 'TW', 'SATISFIEDCONDITION', 'Condition', 'String'),
  (5401, 'CMP', 'BuyExchange', 'Buy Exchange', 'String'), (5402, 'CMP', 'BuyNoOfOrders', 'Buy Orders', 'Integer'),
  (5403, 'CMP', 'BestBuyQty', 'Buy Qty', 'Integer'), (5404, 'CMP', 'BestBuyRate', 'Buy Price', 'Number'),
  (5405, 'CMP', 'BestSellRate', 'Sell Price', 'Number'), (5406, 'CMP', 'BestSellQty', 'Sell Qty', 'Integer'),
  (5407, 'CMP', 'SellNoOfOrders', 'Sell Orders', 'Integer'), (5408, 'CMP', 'SellExchange', 'Sell Exchange', 'String'),
  (5501, 'MS', 'MARKETTYPE', 'Market Type', 'String'), (5502, 'MS', 'STATUS', 'Status', 'String'),
  (5601, 'AU', 'SYMBOL', 'Symbol', 'String'), (5602, 'AU', 'COMPANYNAME', 'Company Name', 'String'),
  (5603, 'AU', 'GROUP', 'Group', 'String'), (5604, 'AU', 'TICKSIZE', 'Tick Size', 'Number'),
  (5605, 'AU', 'AUCTIONNUMBER', 'Auction No', 'String'), (5606, 'AU', 'AUCTIONQTY', 'Auction Qty', 'Integer'),
  (5607, 'AU', 'AUCTIONPRICE', 'Auction Price', 'Number'),
  (5701, 'DO', 'EXCHANGE', 'Exchange', 'String'), (5702, 'DO', 'TOKEN', 'Code', 'String'), (5703, 'DO', 'SHORTNAME', 'Symbol', 'String'),
  (5704, 'DO', 'SERIES', 'Series', 'String'), (5705, 'DO', 'COMPANYNAME', 'Company Name', 'String'),
  (5706, 'DO', 'EXPIRYDATE', 'Expiry Date', 'String'), (5707, 'DO', 'STRIKEPRICE', 'Strike Price', 'String'),
  (5708, 'DO', 'OPTIONTYPE', 'Option Type', 'String');
INSERT IGNORE INTO ColumnDefinition (ID, Source, `Key`, DisplayText, ColumnType, Calculate, Expression) VALUES
  (824, 'TW', 'TTV', 'Value In Lacs', 'Number', 1, '{TTV}');
-- The spread arbitrage tracker's columns (SA): the scrip's symbol, then the NSE and the BSE equity sections (SAWDataItem's
-- keys), which a tracker opened without a strategy shows.
INSERT IGNORE INTO ColumnDefinition (ID, Source, `Key`, DisplayText, ColumnType, Section) VALUES
  (5801, 'SA', 'SYMBOL', 'Symbol', 'String', ''), (5802, 'SA', 'NEQ.BUYSELL', 'NSE B/S', 'String', 'EQ SECTION'),
  (5803, 'SA', 'NEQ.QTY', 'NSE Qty', 'Integer', 'EQ SECTION'), (5804, 'SA', 'NEQ.PRICE', 'NSE Price', 'Number', 'EQ SECTION'),
  (5805, 'SA', 'BEQ.BUYSELL', 'BSE B/S', 'String', 'BSEEQ SECTION'), (5806, 'SA', 'BEQ.QTY', 'BSE Qty', 'Integer', 'BSEEQ SECTION'),
  (5807, 'SA', 'BEQ.PRICE', 'BSE Price', 'Number', 'BSEEQ SECTION');
-- Map Client View's columns (DS, DealerClientMapDAL.GetClientDetails' fields): the client code and name first, as the window
-- sorts by column 1 (code) or 2 (name) and filters on ClientId or ClientName, then the rest of the fields its query reads.
-- They are that view's (Section: its form, whose name its profile is stored under); the other DS views show their tables' columns.
INSERT IGNORE INTO ColumnDefinition (ID, Source, `Key`, DisplayText, ColumnType, Section) VALUES
  (5901, 'DS', 'ClientID', 'Client Code', 'String', 'DealerClientMapViewForm'), (5902, 'DS', 'ClientName', 'Client Name', 'String', 'DealerClientMapViewForm'),
  (5903, 'DS', 'ClientCategory', 'Category', 'String', 'DealerClientMapViewForm'), (5904, 'DS', 'Type', 'Type', 'String', 'DealerClientMapViewForm'),
  (5905, 'DS', 'Product', 'Product', 'String', 'DealerClientMapViewForm'), (5906, 'DS', 'DPID', 'DP ID', 'String', 'DealerClientMapViewForm'),
  (5907, 'DS', 'Settlor', 'Settlor', 'String', 'DealerClientMapViewForm');
-- The integrated net position window's table (read from the net position cache: the columns OrdersBookDAL reads NetPositionQuery
-- by, in their order), and the positions of the trades this terminal placed, which the my net position window shows (a new user's
-- login empties it).
CREATE OR REPLACE VIEW `DAILYINTEGRATED` AS
SELECT ExchangeId, Scrip, NetPositionId, IsUpdate, ClientCode, TradingAccount, `Exchange`, `Group`, `Name`, Series, ScripName, UMC,
  InstrumentType, StrikePrice, InstrumentName, OptionType, DFCScripcode, ClientType, Symbol, `Buy Qty`, `Buy Val`, `Buy Avg`, `Sell Qty`,
  `Sell Val`, `Sell Avg`, `Net Qty`, `Net Val`, `Net Price`, `Break Even Price`, MarketPrice, MTMVPos, `MTMG/L`, BPL, LastUpdatedDate,
  BuyLot, SellLot, NetLot, BuyWeight, SellWeight, NetWeight, LotSize, NetPositionType, ContractSize, TradeType, M2M, OpenPosition,
  MaxSingleOrderQty, Underlying, MarketPrice AS UnderlyingPrice, CalcM2M, `CalcMTMG/L`, `CalcMTMVPos`, `TouchLine`, `BidPrice`,
  `OfferPrice`, `IsM2MCal`, BuyAverage, SellAverage, '' AS InTheMoney
FROM NetPositionQuery;
CREATE OR REPLACE VIEW `MyNetPosition` AS SELECT * FROM SelfNetPositionQuery;

-- The delivery types a trading account offers (ListService "DELIVERYTYPES", and MTF for MTF accounts),
-- in their first order; the preferences dialog reorders them.
INSERT INTO TradingSequence (DeliveryText, Sequence)
SELECT d.k, d.n FROM (SELECT 'DP FREE STOCK' AS k, 1 AS n UNION ALL SELECT 'DP HOLDING', 2 UNION ALL SELECT 'BENEFICIARY', 3
  UNION ALL SELECT 'MTF', 4) d
WHERE NOT EXISTS (SELECT 1 FROM TradingSequence t WHERE t.DeliveryText = d.k);

-- Stored procedures. Parameters added with AddParameterFP arrive as P_<Name>; the declared
-- parameters are those every call site sends (extra ones a caller adds are ignored).
DELIMITER $$

DROP PROCEDURE IF EXISTS usp_CreateOrderEntry $$
CREATE PROCEDURE usp_CreateOrderEntry(IN P_Scrip VARCHAR(200), IN P_Quantity VARCHAR(50), IN P_DisclosedQuantity VARCHAR(50),
  IN P_PendingQuantity VARCHAR(50), IN P_Price VARCHAR(50), IN P_TriggerPrice VARCHAR(50), IN P_BuySellIndicator VARCHAR(10),
  IN P_ClientCode VARCHAR(100), IN P_Exchange VARCHAR(50), IN P_MarketOrder VARCHAR(10), IN P_OrderTerms VARCHAR(50),
  IN P_GoodTillDaysOrDates VARCHAR(50), IN P_OrderPlacedBy VARCHAR(100), IN P_UserRemarks VARCHAR(1000), IN P_ProtectionPer VARCHAR(50),
  IN P_TradingAccount VARCHAR(100), IN P_CPBrokerId VARCHAR(100), IN P_AccRefCode VARCHAR(100), IN P_AuctionNo VARCHAR(50),
  IN P_OrderID VARCHAR(100), IN P_OrderType VARCHAR(50), IN P_Status VARCHAR(100), IN P_TotalQuantity VARCHAR(50),
  IN P_OrderDateTime VARCHAR(50), IN P_TranID VARCHAR(100), IN P_ExchangeOrderNumber VARCHAR(100), IN P_Group VARCHAR(50),
  IN P_ContractSize VARCHAR(50), IN P_OrderCategory VARCHAR(50), IN P_TradeType VARCHAR(50), IN P_SegmentAccount VARCHAR(100),
  IN P_Message VARCHAR(1000), IN P_ErrorCode VARCHAR(50), IN P_OrderInitiator VARCHAR(100), IN P_TotalExecutedQuantity VARCHAR(50))
BEGIN
  -- A new order goes into the book; an order seen again (same OrderID) is brought up to date.
  IF EXISTS (SELECT 1 FROM OrdersBook WHERE OrderID = P_OrderID) THEN
    UPDATE OrdersBook SET Scrip = P_Scrip, Quantity = P_Quantity, DisclosedQuantity = P_DisclosedQuantity,
      PendingQuantity = P_PendingQuantity, Price = P_Price, TriggerPrice = P_TriggerPrice, BuySellIndicator = P_BuySellIndicator,
      ClientCode = P_ClientCode, Exchange = P_Exchange, MarketOrder = P_MarketOrder, OrderTerms = P_OrderTerms,
      GoodTillDaysOrDates = P_GoodTillDaysOrDates, OrderPlacedBy = P_OrderPlacedBy, UserRemarks = P_UserRemarks,
      ProtectionPer = P_ProtectionPer, TradingAccount = P_TradingAccount, ProductType = P_TradingAccount, CPBrokerId = P_CPBrokerId,
      AccRefCode = P_AccRefCode, AuctionNo = P_AuctionNo, OrderType = P_OrderType, Status = P_Status, TotalQuantity = P_TotalQuantity,
      LastModifiedTime = P_OrderDateTime, BrokerTranID = P_TranID, ExchangeOrderNumber = P_ExchangeOrderNumber, `Group` = P_Group,
      ContractSize = P_ContractSize, OrderCategory = P_OrderCategory, TradeType = P_TradeType, SegmentAccount = P_SegmentAccount,
      Message = P_Message, ErrorCode = P_ErrorCode, OrderInitiator = P_OrderInitiator, TotalExecutedQuantity = P_TotalExecutedQuantity
    WHERE OrderID = P_OrderID;
  ELSE
    INSERT INTO OrdersBook (OrderID, BrokerTranID, ExchangeOrderNumber, ClientCode, TradingAccount, ProductType, Exchange, `Group`, Scrip,
      BuySellIndicator, Quantity, TotalQuantity, DisclosedQuantity, PendingQuantity, TotalExecutedQuantity, Price, TriggerPrice,
      MarketOrder, OrderTerms, GoodTillDaysOrDates, OrderType, OrderCategory, TradeType, Status, Message, ErrorCode, AccRefCode,
      ProClientId, OrderPlacedBy, OrderInitiator, UserRemarks, CPBrokerId, AuctionNo, ProtectionPer, ContractSize, SegmentAccount,
      OrderDateTime, LastModifiedTime)
    VALUES (P_OrderID, P_TranID, P_ExchangeOrderNumber, P_ClientCode, P_TradingAccount, P_TradingAccount, P_Exchange, P_Group, P_Scrip,
      P_BuySellIndicator, P_Quantity, P_TotalQuantity, P_DisclosedQuantity, P_PendingQuantity, P_TotalExecutedQuantity, P_Price,
      P_TriggerPrice, P_MarketOrder, P_OrderTerms, P_GoodTillDaysOrDates, P_OrderType, P_OrderCategory, P_TradeType, P_Status,
      P_Message, P_ErrorCode, P_AccRefCode, P_AccRefCode, P_OrderPlacedBy, P_OrderInitiator, P_UserRemarks, P_CPBrokerId,
      P_AuctionNo, P_ProtectionPer, P_ContractSize, P_SegmentAccount, P_OrderDateTime, P_OrderDateTime);
  END IF;
  -- The contract columns (Code, Symbol ...) the order book's modify and cancel look the scrip up by, from the scrip master, with
  -- the symbol and instrument type (an equity master's scrip is EQUITIES, as LookUpService names it) its trades take.
  UPDATE OrdersBook o JOIN (SELECT 'NSE' AS Exchange, Token, Scrip, ShortName, Series, CompanyName FROM NSEScripMaster
    UNION ALL SELECT 'BSE', Token, Scrip, ShortName, Series, CompanyName FROM BSEScripMaster) s
    ON s.Exchange = o.Exchange AND P_Scrip IN (CAST(s.Token AS CHAR), s.Scrip, s.ShortName)
    SET o.ScripCode = s.Token, o.Symbol = s.ShortName, o.SymbolScripID = s.ShortName, o.Series = s.Series, o.ScripName = s.CompanyName,
      o.InstrumentType = 'EQUITIES'
  WHERE o.OrderID = P_OrderID;
  -- A derivative's or commodity's from its master, as GetExternalObjects takes a trade's: its series the expiry (LookUpService's
  -- SEREXP), its instrument type FUTURES, OPTIONS or SPREAD by its InstrumentName (LookUpService's INSTRUMENTTYPE).
  UPDATE OrdersBook o JOIN ContractFeedCode m ON m.Exchange = o.Exchange AND P_Scrip IN (CAST(m.Token AS CHAR), m.Scrip)
    SET o.ScripCode = m.Token, o.Symbol = m.ShortName, o.SymbolScripID = m.ShortName, o.Series = UPPER(DATE_FORMAT(m.ExpiryDate, '%d%b%Y')),
      o.ScripName = m.ScripName, o.InstrumentName = m.InstrumentName, o.ExpiryDate = m.ExpiryDate, o.StrikePrice = m.StrikePrice,
      o.InstrumentType = CASE LEFT(m.InstrumentName, 3) WHEN 'FUT' THEN 'FUTURES' WHEN 'OPT' THEN 'OPTIONS' WHEN 'SPR' THEN 'SPREAD' END,
      o.OptionType = IF(m.InstrumentName LIKE 'OPT%', m.OptionType, '')
  WHERE o.OrderID = P_OrderID;
  -- Every state of the order is kept in its history.
  INSERT INTO OrderHistory SELECT o.*, NULL FROM OrdersBook o WHERE o.OrderID = P_OrderID LIMIT 1;
  SELECT * FROM OrdersBookCacheRow WHERE OrderID = P_OrderID;
  SELECT * FROM OrderDetailsQuery WHERE OrderId = P_OrderID AND BrokerTranId = P_TranID;
END $$

DROP PROCEDURE IF EXISTS usp_InprocessOrderModifyCancelStatus $$
CREATE PROCEDURE usp_InprocessOrderModifyCancelStatus(IN P_OrderID VARCHAR(100), IN P_OrderType VARCHAR(50), IN P_Status VARCHAR(100),
  IN P_TranID VARCHAR(100), IN P_Price VARCHAR(50), IN P_MarketOrder VARCHAR(10), IN P_Quantity VARCHAR(50),
  IN P_DisclosedQuantity VARCHAR(50), IN P_TriggerPrice VARCHAR(50), IN P_ProtectionPer VARCHAR(50),
  IN P_GoodTillDaysOrDates VARCHAR(50), IN P_OrderTerms VARCHAR(50), IN P_OrderPlacedBy VARCHAR(100), IN P_AccRefCode VARCHAR(100),
  IN P_UserRemarks VARCHAR(1000), IN P_OrderDateTime VARCHAR(50), IN P_ErrorCode VARCHAR(50), IN P_Message VARCHAR(1000))
BEGIN
  -- A modify or cancel request sent for a live order: the order is flagged as under process until the reply.
  UPDATE OrdersBook SET ModifyUnderProcess = IF(UPPER(P_Status) LIKE '%MODIF%', 1, ModifyUnderProcess),
    CancelUnderProcess = IF(UPPER(P_Status) LIKE '%CANCEL%', 1, CancelUnderProcess), Status = P_Status,
    Message = P_Message, ErrorCode = P_ErrorCode, LastModifiedTime = P_OrderDateTime
  WHERE OrderID = P_OrderID;
  SELECT * FROM OrdersBookCacheRow WHERE OrderID = P_OrderID;
  SELECT * FROM OrderDetailsQuery WHERE OrderId = P_OrderID ORDER BY BrokerTranId DESC LIMIT 1;
END $$

DROP PROCEDURE IF EXISTS usp_UpdateModifyCancelStatus $$
CREATE PROCEDURE usp_UpdateModifyCancelStatus(IN P_OrderID VARCHAR(100), IN P_OrderType VARCHAR(50), IN P_Status VARCHAR(100),
  IN P_TranID VARCHAR(100), IN P_Price VARCHAR(50), IN P_MarketOrder VARCHAR(10), IN P_Quantity VARCHAR(50),
  IN P_DisclosedQuantity VARCHAR(50), IN P_TriggerPrice VARCHAR(50), IN P_ProtectionPer VARCHAR(50),
  IN P_GoodTillDaysOrDates VARCHAR(50), IN P_OrderTerms VARCHAR(50), IN P_OrderPlacedBy VARCHAR(100), IN P_AccRefCode VARCHAR(100),
  IN P_UserRemarks VARCHAR(1000), IN P_OrderDateTime VARCHAR(50), IN P_ErrorCode VARCHAR(50), IN P_Message VARCHAR(1000))
BEGIN
  -- The reply to a modify or cancel: the order takes the new terms and leaves the under-process state.
  UPDATE OrdersBook SET OrderType = P_OrderType, Status = P_Status, BrokerTranID = P_TranID, Price = P_Price,
    MarketOrder = P_MarketOrder, Quantity = P_Quantity, DisclosedQuantity = P_DisclosedQuantity, TriggerPrice = P_TriggerPrice,
    ProtectionPer = P_ProtectionPer, GoodTillDaysOrDates = P_GoodTillDaysOrDates, OrderTerms = P_OrderTerms,
    OrderPlacedBy = P_OrderPlacedBy, AccRefCode = P_AccRefCode, UserRemarks = P_UserRemarks, LastModifiedTime = P_OrderDateTime,
    ErrorCode = P_ErrorCode, Message = P_Message, ModifyUnderProcess = 0, CancelUnderProcess = 0,
    PendingQuantity = IF(UPPER(P_Status) LIKE '%CANCEL%', 0, P_Quantity - TotalExecutedQuantity)
  WHERE OrderID = P_OrderID;
  INSERT INTO OrderHistory SELECT o.*, NULL FROM OrdersBook o WHERE o.OrderID = P_OrderID LIMIT 1;
  SELECT * FROM OrdersBookCacheRow WHERE OrderID = P_OrderID;
  SELECT * FROM OrderDetailsQuery WHERE OrderId = P_OrderID AND BrokerTranId = P_TranID;
END $$

DROP PROCEDURE IF EXISTS usp_UpdateOrder $$
CREATE PROCEDURE usp_UpdateOrder(IN P_ExchangeOrderNumber VARCHAR(100), IN P_ClientCode VARCHAR(100), IN P_OrderPlacedBy VARCHAR(100),
  IN P_TranID VARCHAR(100), IN P_PreviousTranID VARCHAR(100), IN P_PendingQuantity VARCHAR(50), IN P_Price VARCHAR(50),
  IN P_DisclosedQuantity VARCHAR(50), IN P_TriggerPrice VARCHAR(50), IN P_OrderTerms VARCHAR(50), IN P_GoodTillDaysOrDates VARCHAR(50),
  IN P_OrderDateTime VARCHAR(50), IN P_AuctionNo VARCHAR(50), IN P_UserRemarks VARCHAR(1000), IN P_Status VARCHAR(100),
  IN P_CPBrokerId VARCHAR(100), IN P_ProtectionPer VARCHAR(50), IN P_TradingAccount VARCHAR(100), IN P_Quantity VARCHAR(50),
  IN P_MarketOrder VARCHAR(10), IN P_OrderType VARCHAR(50), IN P_AccRefCode VARCHAR(100), IN P_ErrorCode VARCHAR(50),
  IN P_Message VARCHAR(1000), IN P_ContractSize VARCHAR(50), IN P_OrderCategory VARCHAR(50), IN P_TradeType VARCHAR(50),
  IN P_TotalExecutedQuantity VARCHAR(50), IN P_TotalQuantity VARCHAR(50), IN P_SegmentAccount VARCHAR(100), IN P_OrderID VARCHAR(100))
BEGIN
  -- An order update from the exchange (accepted, modified, partly filled ...) for a known order.
  UPDATE OrdersBook SET ExchangeOrderNumber = P_ExchangeOrderNumber, ClientCode = P_ClientCode, OrderPlacedBy = P_OrderPlacedBy,
    BrokerTranID = P_TranID, PendingQuantity = P_PendingQuantity, Price = P_Price, DisclosedQuantity = P_DisclosedQuantity,
    TriggerPrice = P_TriggerPrice, OrderTerms = P_OrderTerms, GoodTillDaysOrDates = P_GoodTillDaysOrDates,
    LastModifiedTime = P_OrderDateTime, AuctionNo = P_AuctionNo, UserRemarks = P_UserRemarks, Status = P_Status,
    CPBrokerId = P_CPBrokerId, ProtectionPer = P_ProtectionPer, TradingAccount = P_TradingAccount, Quantity = P_Quantity,
    MarketOrder = P_MarketOrder, OrderType = P_OrderType, AccRefCode = P_AccRefCode, ErrorCode = P_ErrorCode, Message = P_Message,
    ContractSize = P_ContractSize, OrderCategory = P_OrderCategory, TradeType = P_TradeType,
    TotalExecutedQuantity = P_TotalExecutedQuantity, TotalQuantity = P_TotalQuantity, SegmentAccount = P_SegmentAccount,
    ModifyUnderProcess = 0, CancelUnderProcess = 0
  WHERE OrderID = P_OrderID;
  INSERT INTO OrderHistory SELECT o.*, NULL FROM OrdersBook o WHERE o.OrderID = P_OrderID LIMIT 1;
  SELECT * FROM OrdersBookCacheRow WHERE OrderID = P_OrderID;
  SELECT * FROM OrderDetailsQuery WHERE OrderId = P_OrderID AND BrokerTranId = P_TranID;
END $$

DROP PROCEDURE IF EXISTS USP_UpdateRemarks $$
CREATE PROCEDURE USP_UpdateRemarks(IN P_OrderID VARCHAR(100), IN P_UserRemarks VARCHAR(1000))
BEGIN
  UPDATE OrdersBook SET UserRemarks = P_UserRemarks WHERE OrderID = P_OrderID;
  UPDATE OrderHistory SET UserRemarks = P_UserRemarks WHERE OrderID = P_OrderID;
  SELECT * FROM OrdersBookCacheRow WHERE OrderID = P_OrderID;
END $$

DROP PROCEDURE IF EXISTS usp_InsertTradeOrder $$
CREATE PROCEDURE usp_InsertTradeOrder(IN P_ExchangeTradeID VARCHAR(100), IN P_ExchangeOrderNo VARCHAR(100), IN P_Exchange VARCHAR(50),
  IN P_Group VARCHAR(50), IN P_BuySellIndicator VARCHAR(10), IN P_Scrip VARCHAR(200), IN P_Quantity VARCHAR(50), IN P_Price VARCHAR(50),
  IN P_Amount VARCHAR(50), IN P_ExchangeTradeDate VARCHAR(50), IN P_ExchangeTradeTime VARCHAR(50), IN P_BrokerTranID VARCHAR(100),
  IN P_ClientCode VARCHAR(100), IN P_TradingAccount VARCHAR(100), IN P_OrderPlacedBy VARCHAR(100), IN P_Currency VARCHAR(50),
  IN P_OrderType VARCHAR(50), IN P_ProductType VARCHAR(50), IN P_Expirydate VARCHAR(50), IN P_TradeType VARCHAR(50),
  IN P_SymbolScripID VARCHAR(100), IN P_InstrumentType VARCHAR(50), IN P_InstrumentName VARCHAR(50), IN P_ScripCode VARCHAR(100),
  IN P_OptionType VARCHAR(20), IN P_ScripName VARCHAR(200), IN P_Series VARCHAR(50), IN P_StrikePrice VARCHAR(50),
  IN P_DFCScripCode VARCHAR(100), IN P_PQFactor VARCHAR(50), IN P_AccRefCode VARCHAR(100), IN P_Remarks VARCHAR(1000))
BEGIN
  -- A trade read back from the server's trade book; a trade already stored is not stored twice.
  IF NOT EXISTS (SELECT 1 FROM Trade WHERE ExchangeTradeID = P_ExchangeTradeID AND ExchangeOrderNumber = P_ExchangeOrderNo AND Exchange = P_Exchange) THEN
    INSERT INTO Trade (ExchangeTradeID, ExchangeOrderNumber, Exchange, `Group`, BuySellIndicator, Scrip, Quantity, Price, Amount,
      ExchangeTradeDate, ExchangeTradeTime, BrokerTranID, ClientCode, TradingAccount, OrderPlacedBy, Currency, OrderType, ProductType,
      ExpiryDate, TradeType, SymbolScripID, Symbol, InstrumentType, InstrumentName, ScripCode, OptionType, ScripName, Series,
      StrikePrice, DFCScripCode, PQFactor, AccRefCode, Remarks)
    VALUES (P_ExchangeTradeID, P_ExchangeOrderNo, P_Exchange, P_Group, P_BuySellIndicator, P_Scrip, P_Quantity, P_Price, P_Amount,
      P_ExchangeTradeDate, P_ExchangeTradeTime, P_BrokerTranID, P_ClientCode, P_TradingAccount, P_OrderPlacedBy, P_Currency,
      P_OrderType, P_ProductType, P_Expirydate, P_TradeType, P_SymbolScripID, P_SymbolScripID, P_InstrumentType, P_InstrumentName,
      P_ScripCode, P_OptionType, P_ScripName, P_Series, P_StrikePrice, P_DFCScripCode, P_PQFactor, P_AccRefCode, P_Remarks);
  END IF;
  SELECT * FROM TradeDetails WHERE TradeId = P_ExchangeTradeID AND OrderNo = P_ExchangeOrderNo AND Exchange = P_Exchange;
END $$

DROP PROCEDURE IF EXISTS usp_CreateTradeEntry $$
CREATE PROCEDURE usp_CreateTradeEntry(IN P_ClientCode VARCHAR(100), IN P_OrderPlacedBy VARCHAR(100), IN P_ExchangeTradeID VARCHAR(100),
  IN P_ExchangeOrderNo VARCHAR(100), IN P_OrderID VARCHAR(100), IN P_Exchange VARCHAR(50), IN P_BuySellIndicator VARCHAR(10),
  IN P_TradingAccount VARCHAR(100), IN P_Group VARCHAR(50), IN P_Scrip VARCHAR(200), IN P_PQFactor VARCHAR(50), IN P_Quantity VARCHAR(50),
  IN P_Price VARCHAR(50), IN P_Amount VARCHAR(50), IN P_ExchangeTradeDate VARCHAR(50), IN P_ExchangeTradeTime VARCHAR(50),
  IN P_OrderType VARCHAR(50), IN P_ProductType VARCHAR(50), IN P_TradeType VARCHAR(50), IN P_Remarks VARCHAR(1000),
  IN P_AccRefCode VARCHAR(100), IN P_RemainingQty VARCHAR(50), IN P_TotalExecutedQuantity VARCHAR(50), IN P_AvgTradePrice VARCHAR(50),
  IN P_BuyQty VARCHAR(50), IN P_BuyAvg VARCHAR(50), IN P_SellQty VARCHAR(50), IN P_SellAvg VARCHAR(50), IN P_OpenPosition VARCHAR(10),
  IN P_OpenQuantity VARCHAR(50), IN P_OpenPrice VARCHAR(50), IN P_M2M VARCHAR(50), IN P_BPL VARCHAR(50), IN P_LastUpdatedDate VARCHAR(50),
  IN P_LastUpdatedTime VARCHAR(50), IN P_BEPrice VARCHAR(50), IN P_DailyBuyQty VARCHAR(50), IN P_DailySellQty VARCHAR(50),
  IN P_DailyBuyAvg VARCHAR(50), IN P_DailySellAvg VARCHAR(50), IN P_DailyOpenPosition VARCHAR(10), IN P_DailyOpenQuantity VARCHAR(50),
  IN P_DailyOpenPrice VARCHAR(50), IN P_DailyM2M VARCHAR(50), IN P_DailyBPL VARCHAR(50), IN P_DailyBEPrice VARCHAR(50),
  IN P_CPBrokerId VARCHAR(100), IN P_OpenReport VARCHAR(100))
BEGIN
  DECLARE vInserted VARCHAR(5) DEFAULT 'False';
  DECLARE vType VARCHAR(20);
  DECLARE vDone INT DEFAULT 0;
  -- a contract's feed code (its ContractName), which a new position's DFCScripCode holds, and its lot size, which its BuyLot and
  -- SellLot hold (as TradesDAL sets them) and NetPositionQuery counts lots by
  DECLARE vContractName VARCHAR(100);
  DECLARE vLotSize BIGINT;
  SELECT MAX(m.ContractName), MAX(m.LotSize) INTO vContractName, vLotSize FROM ContractFeedCode m WHERE m.Exchange = P_Exchange AND P_Scrip IN (CAST(m.Token AS CHAR), m.Scrip);
  -- 1. the trade, with the contract details of its order
  IF NOT EXISTS (SELECT 1 FROM Trade WHERE ExchangeTradeID = P_ExchangeTradeID AND ExchangeOrderNumber = P_ExchangeOrderNo AND Exchange = P_Exchange) THEN
    INSERT INTO Trade (ExchangeTradeID, ExchangeOrderNumber, OrderID, BrokerTranID, Exchange, `Group`, BuySellIndicator, Scrip,
      ScripCode, ScripName, Symbol, SymbolScripID, Series, InstrumentType, InstrumentName, ExpiryDate, StrikePrice, OptionType,
      Quantity, Price, Amount, PQFactor, ExchangeTradeDate, ExchangeTradeTime, ClientCode, ClientName, TradingAccount, OrderPlacedBy,
      OrderType, ProductType, TradeType, AccRefCode, Remarks, CPBrokerId, OrderEntryTime)
    SELECT P_ExchangeTradeID, P_ExchangeOrderNo, P_OrderID, o.BrokerTranID, P_Exchange, P_Group, P_BuySellIndicator, P_Scrip,
      o.ScripCode, o.ScripName, o.Symbol, o.SymbolScripID, o.Series, o.InstrumentType, o.InstrumentName, o.ExpiryDate, o.StrikePrice,
      o.OptionType, P_Quantity, P_Price, P_Amount, P_PQFactor, P_ExchangeTradeDate, P_ExchangeTradeTime, P_ClientCode, o.ClientName,
      P_TradingAccount, P_OrderPlacedBy, P_OrderType, P_ProductType, P_TradeType, P_AccRefCode, P_Remarks, P_CPBrokerId, o.OrderDateTime
    FROM (SELECT 1) one LEFT JOIN OrdersBook o ON o.OrderID = P_OrderID LIMIT 1;
  ELSE
    -- a trade sent again (modified or converted at the server) takes the client and product it is sent under
    UPDATE Trade SET ClientName = IF(ClientCode = P_ClientCode, ClientName, ''), ClientCode = P_ClientCode, TradingAccount = P_TradingAccount,
      ProductType = P_ProductType
    WHERE ExchangeTradeID = P_ExchangeTradeID AND ExchangeOrderNumber = P_ExchangeOrderNo AND Exchange = P_Exchange;
  END IF;
  -- 2. the order: executed and pending quantities, average price
  UPDATE OrdersBook SET TotalExecutedQuantity = P_TotalExecutedQuantity, PendingQuantity = P_RemainingQty, AvgPrice = P_AvgTradePrice,
    Status = IF(P_RemainingQty + 0 = 0, 'TRADED', Status), LastModifiedTime = CONCAT(P_ExchangeTradeDate, ' ', P_ExchangeTradeTime)
  WHERE OrderID = P_OrderID;
  INSERT INTO OrderHistory SELECT o.*, NULL FROM OrdersBook o WHERE o.OrderID = P_OrderID LIMIT 1;
  -- 3. the net positions (settlement-wise and daily) take the totals the server sent with the trade
  WHILE vDone < 2 DO
    SET vType = IF(vDone = 0, 'Settlement', 'Daily');
    IF EXISTS (SELECT 1 FROM NetPosition WHERE ClientCode = P_ClientCode AND Scrip = P_Scrip AND TradingAccount = P_TradingAccount
               AND Exchange = P_Exchange AND NetPositionType = vType) THEN
      UPDATE NetPosition SET
        BuyQty = IF(vDone = 0, P_BuyQty, P_DailyBuyQty), BuyAvg = IF(vDone = 0, P_BuyAvg, P_DailyBuyAvg),
        SellQty = IF(vDone = 0, P_SellQty, P_DailySellQty), SellAvg = IF(vDone = 0, P_SellAvg, P_DailySellAvg),
        OpenPosition = IF(vDone = 0, P_OpenPosition, P_DailyOpenPosition), OpenQuantity = IF(vDone = 0, P_OpenQuantity, P_DailyOpenQuantity),
        OpenPrice = IF(vDone = 0, P_OpenPrice, P_DailyOpenPrice), M2M = IF(vDone = 0, P_M2M, P_DailyM2M),
        BPL = IF(vDone = 0, P_BPL, P_DailyBPL), BEPrice = IF(vDone = 0, P_BEPrice, P_DailyBEPrice),
        LastTradedPrice = P_Price, MarketPrice = P_Price, LastUpdatedDate = P_LastUpdatedDate, LastUpdatedTime = P_LastUpdatedTime
      WHERE ClientCode = P_ClientCode AND Scrip = P_Scrip AND TradingAccount = P_TradingAccount AND Exchange = P_Exchange
        AND NetPositionType = vType;
    ELSE
      -- the position's UMC is its contract's token, the order's ScripCode (a derivative's or commodity's from its scrip master); its
      -- DFCScripCode the code the feed quotes the contract by (LookUpService's DFCSCRIPCODE: the short name, NSE's with the series;
      -- a derivative's or commodity's ContractName), which the net position windows subscribe it by
      INSERT INTO NetPosition (ClientCode, ClientType, TradingAccount, Exchange, `Group`, Scrip, ScripCode, ScripName, Symbol,
        SymbolScripID, Series, UMC, InstrumentName, InstrumentType, StrikePrice, OptionType, ContractSize, ProductType, TradeType,
        NetPositionType, BuyQty, BuyAvg, SellQty, SellAvg, OpenPosition, OpenQuantity, OpenPrice, M2M, BPL, BEPrice, LastTradedPrice,
        MarketPrice, LastUpdatedDate, LastUpdatedTime, DFCScripCode, BuyLot, SellLot)
      SELECT P_ClientCode, P_AccRefCode, P_TradingAccount, P_Exchange, P_Group, P_Scrip, o.ScripCode, o.ScripName, o.Symbol,
        o.SymbolScripID, o.Series, o.ScripCode, o.InstrumentName, o.InstrumentType, o.StrikePrice, o.OptionType, P_PQFactor, P_ProductType,
        P_TradeType, vType, IF(vDone = 0, P_BuyQty, P_DailyBuyQty), IF(vDone = 0, P_BuyAvg, P_DailyBuyAvg),
        IF(vDone = 0, P_SellQty, P_DailySellQty), IF(vDone = 0, P_SellAvg, P_DailySellAvg),
        IF(vDone = 0, P_OpenPosition, P_DailyOpenPosition), IF(vDone = 0, P_OpenQuantity, P_DailyOpenQuantity),
        IF(vDone = 0, P_OpenPrice, P_DailyOpenPrice), IF(vDone = 0, P_M2M, P_DailyM2M), IF(vDone = 0, P_BPL, P_DailyBPL),
        IF(vDone = 0, P_BEPrice, P_DailyBEPrice), P_Price, P_Price, P_LastUpdatedDate, P_LastUpdatedTime,
        CASE P_Exchange WHEN 'NSE' THEN CONCAT(o.Symbol, o.Series) WHEN 'BSE' THEN o.Symbol ELSE vContractName END, vLotSize, vLotSize
      FROM (SELECT 1) one LEFT JOIN OrdersBook o ON o.OrderID = P_OrderID LIMIT 1;
      SET vInserted = 'True';
    END IF;
    UPDATE NetPosition SET BuyVal = BuyQty * BuyAvg, SellVal = SellQty * SellAvg, NetQty = BuyQty - SellQty
    WHERE ClientCode = P_ClientCode AND Scrip = P_Scrip AND TradingAccount = P_TradingAccount AND Exchange = P_Exchange
      AND NetPositionType = vType;
    SET vDone = vDone + 1;
  END WHILE;
  -- result sets: trade (as the trade book's cache holds it), settlement and daily position (as the net position window's cache holds
  -- them), order, order history, insert flags (net position, own net position)
  SELECT * FROM TradeDetailsCacheRow WHERE TradeId = P_ExchangeTradeID AND OrderNo = P_ExchangeOrderNo AND Exchange = P_Exchange LIMIT 1;
  SELECT * FROM NetPositionCacheRow WHERE ClientCode = P_ClientCode AND Scrip = P_Scrip AND TradingAccount = P_TradingAccount
    AND Exchange = P_Exchange AND NetPositionType = 'Settlement';
  SELECT * FROM NetPositionCacheRow WHERE ClientCode = P_ClientCode AND Scrip = P_Scrip AND TradingAccount = P_TradingAccount
    AND Exchange = P_Exchange AND NetPositionType = 'Daily';
  SELECT * FROM OrdersBookCacheRow WHERE OrderID = P_OrderID;
  SELECT * FROM OrderDetailsQuery WHERE OrderId = P_OrderID ORDER BY BrokerTranId DESC LIMIT 1;
  SELECT vInserted AS NetPositionInsert, IF(EXISTS (SELECT 1 FROM SelfNetPosition WHERE Exchange = P_Exchange AND Scrip = P_Scrip
    AND ClientCode = P_ClientCode AND TradingAccount = P_TradingAccount), 'False', 'True') AS SelfNetPositionInsert;
END $$

DROP PROCEDURE IF EXISTS usp_Trade_InsertNetPosition $$
CREATE PROCEDURE usp_Trade_InsertNetPosition(IN P_ClientCode VARCHAR(100), IN P_TradingAccount VARCHAR(100), IN P_Exchange VARCHAR(50),
  IN P_Group VARCHAR(50), IN P_Scrip VARCHAR(200), IN P_SellQty VARCHAR(50), IN P_SellVal VARCHAR(50), IN P_SellLot VARCHAR(50),
  IN P_BuyVal VARCHAR(50), IN P_BuyLot VARCHAR(50), IN P_BuyQty VARCHAR(50), IN P_OpenPosition VARCHAR(10), IN P_OpenQuantity VARCHAR(50),
  IN P_OpenPrice VARCHAR(50), IN P_LastTradedPrice VARCHAR(50), IN P_M2M VARCHAR(50), IN P_BPL VARCHAR(50),
  IN P_LastUpdatedDate VARCHAR(50), IN P_LastUpdatedTime VARCHAR(50), IN P_ProductType VARCHAR(50), IN P_TradeType VARCHAR(50),
  IN P_ContractSize VARCHAR(50), IN P_InstrumentName VARCHAR(50), IN P_InstrumentType VARCHAR(50), IN P_ScripCode VARCHAR(100),
  IN P_ScripName VARCHAR(200), IN P_OptionType VARCHAR(20), IN P_MarketPrice VARCHAR(50), IN P_Series VARCHAR(50),
  IN P_UMC VARCHAR(100), IN P_StrikePrice VARCHAR(50), IN P_BuyAvg VARCHAR(50), IN P_SellAvg VARCHAR(50),
  IN P_NetPositionType VARCHAR(50), IN P_DFCScripCode VARCHAR(100), IN P_ClientType VARCHAR(50), IN P_SymbolScripID VARCHAR(100))
BEGIN
  -- The first trade of a client in a scrip opens its net position; a later trade for the same key
  -- adds its quantities and values (TradesDAL updates existing rows itself, so this is the guard).
  IF EXISTS (SELECT 1 FROM NetPosition WHERE ClientCode = P_ClientCode AND Scrip = P_Scrip AND TradingAccount = P_TradingAccount
             AND Exchange = P_Exchange AND NetPositionType = P_NetPositionType) THEN
    UPDATE NetPosition SET BuyQty = BuyQty + P_BuyQty, BuyVal = BuyVal + P_BuyVal, SellQty = SellQty + P_SellQty,
      SellVal = SellVal + P_SellVal, OpenPosition = P_OpenPosition, OpenQuantity = P_OpenQuantity, OpenPrice = P_OpenPrice,
      LastTradedPrice = P_LastTradedPrice, MarketPrice = P_MarketPrice, M2M = P_M2M, BPL = P_BPL,
      LastUpdatedDate = P_LastUpdatedDate, LastUpdatedTime = P_LastUpdatedTime
    WHERE ClientCode = P_ClientCode AND Scrip = P_Scrip AND TradingAccount = P_TradingAccount AND Exchange = P_Exchange
      AND NetPositionType = P_NetPositionType;
    UPDATE NetPosition SET BuyAvg = IF(BuyQty > 0, BuyVal / BuyQty, 0), SellAvg = IF(SellQty > 0, SellVal / SellQty, 0)
    WHERE ClientCode = P_ClientCode AND Scrip = P_Scrip AND TradingAccount = P_TradingAccount AND Exchange = P_Exchange
      AND NetPositionType = P_NetPositionType;
  ELSE
    INSERT INTO NetPosition (ClientCode, TradingAccount, Exchange, `Group`, Scrip, SellQty, SellVal, SellLot, BuyVal, BuyLot, BuyQty,
      OpenPosition, OpenQuantity, OpenPrice, LastTradedPrice, M2M, BPL, LastUpdatedDate, LastUpdatedTime, ProductType, TradeType,
      ContractSize, InstrumentName, InstrumentType, ScripCode, ScripName, OptionType, MarketPrice, Series, UMC, StrikePrice, BuyAvg,
      SellAvg, NetPositionType, DFCScripCode, ClientType, SymbolScripID, Symbol)
    VALUES (P_ClientCode, P_TradingAccount, P_Exchange, P_Group, P_Scrip, P_SellQty, P_SellVal, P_SellLot, P_BuyVal, P_BuyLot,
      P_BuyQty, P_OpenPosition, P_OpenQuantity, P_OpenPrice, P_LastTradedPrice, P_M2M, P_BPL, P_LastUpdatedDate, P_LastUpdatedTime,
      P_ProductType, P_TradeType, P_ContractSize, P_InstrumentName, P_InstrumentType, P_ScripCode, P_ScripName, P_OptionType,
      P_MarketPrice, P_Series, P_UMC, P_StrikePrice, P_BuyAvg, P_SellAvg, P_NetPositionType, P_DFCScripCode, P_ClientType,
      P_SymbolScripID, P_SymbolScripID);
  END IF;
  UPDATE NetPosition SET NetQty = BuyQty - SellQty
  WHERE ClientCode = P_ClientCode AND Scrip = P_Scrip AND TradingAccount = P_TradingAccount AND Exchange = P_Exchange
    AND NetPositionType = P_NetPositionType;
END $$

DROP PROCEDURE IF EXISTS Usp_UpdateMyNetPosition $$
CREATE PROCEDURE Usp_UpdateMyNetPosition(IN P_Exchange VARCHAR(50), IN P_Scrip VARCHAR(200), IN P_ClientCode VARCHAR(100),
  IN P_TradingAccount VARCHAR(100), IN P_OrderPlacedBy VARCHAR(100))
BEGIN
  -- The dealer's own net position for one scrip, rebuilt from the trades that dealer placed, settlement-wise and daily (the window
  -- opens on Daily; the trades the terminal holds are the day's), as usp_CreateTradeEntry writes the net position's two rows; its UMC
  -- and DFCScripCode as the net position's, which the price cache and the feed know the contract by; a contract's lot size, which
  -- its lots (SelfNetPositionQuery) are counted by.
  DECLARE vContractName VARCHAR(100);
  DECLARE vLotSize BIGINT;
  SELECT MAX(m.ContractName), MAX(m.LotSize) INTO vContractName, vLotSize FROM ContractFeedCode m WHERE m.Exchange = P_Exchange AND P_Scrip IN (CAST(m.Token AS CHAR), m.Scrip);
  -- Every product's rows of the client's scrip are rebuilt: a trade modified or converted is sent under its old product before its
  -- Trade row moves, then under the new one, so the old product's rows are left at zero when no trade of it remains.
  UPDATE SelfNetPosition SET BuyQty = 0, BuyVal = 0, BuyAvg = 0, SellQty = 0, SellVal = 0, SellAvg = 0, OpenPosition = '', OpenQuantity = 0
  WHERE Exchange = P_Exchange AND Scrip = P_Scrip AND ClientCode = P_ClientCode;
  DELETE FROM SelfNetPosition WHERE Exchange = P_Exchange AND Scrip = P_Scrip AND ClientCode = P_ClientCode
    AND TradingAccount IN (SELECT TradingAccount FROM Trade WHERE Exchange = P_Exchange AND Scrip = P_Scrip AND ClientCode = P_ClientCode
    AND OrderPlacedBy = P_OrderPlacedBy);
  INSERT INTO SelfNetPosition (ClientCode, ClientType, TradingAccount, Exchange, `Group`, Scrip, ScripCode, ScripName, Symbol,
    SymbolScripID, Series, InstrumentName, InstrumentType, StrikePrice, OptionType, ContractSize, ProductType, TradeType,
    NetPositionType, BuyQty, BuyVal, BuyAvg, SellQty, SellVal, SellAvg, OpenPosition, OpenQuantity, OpenPrice, LastTradedPrice,
    MarketPrice, LastUpdatedDate, LastUpdatedTime, UMC, DFCScripCode, LotSize)
  SELECT ClientCode, MAX(AccRefCode), TradingAccount, Exchange, MAX(`Group`), Scrip, MAX(ScripCode), MAX(ScripName), MAX(Symbol),
    MAX(SymbolScripID), MAX(Series), MAX(InstrumentName), MAX(InstrumentType), MAX(StrikePrice), MAX(OptionType), MAX(PQFactor),
    MAX(ProductType), MAX(TradeType), p.NetPositionType,
    SUM(IF(BuySellIndicator = 'B', Quantity, 0)), SUM(IF(BuySellIndicator = 'B', Amount, 0)),
    IFNULL(SUM(IF(BuySellIndicator = 'B', Amount, 0)) / NULLIF(SUM(IF(BuySellIndicator = 'B', Quantity, 0)), 0), 0),
    SUM(IF(BuySellIndicator = 'S', Quantity, 0)), SUM(IF(BuySellIndicator = 'S', Amount, 0)),
    IFNULL(SUM(IF(BuySellIndicator = 'S', Amount, 0)) / NULLIF(SUM(IF(BuySellIndicator = 'S', Quantity, 0)), 0), 0),
    CASE WHEN SUM(IF(BuySellIndicator = 'B', Quantity, -Quantity)) > 0 THEN 'B'
         WHEN SUM(IF(BuySellIndicator = 'B', Quantity, -Quantity)) < 0 THEN 'S' ELSE '' END,
    ABS(SUM(IF(BuySellIndicator = 'B', Quantity, -Quantity))), 0, MAX(Price), MAX(Price), MAX(ExchangeTradeDate), MAX(ExchangeTradeTime),
    MAX(ScripCode), CASE Exchange WHEN 'NSE' THEN CONCAT(MAX(Symbol), MAX(Series)) WHEN 'BSE' THEN MAX(Symbol) ELSE vContractName END, vLotSize
  FROM Trade JOIN (SELECT 'Settlement' AS NetPositionType UNION ALL SELECT 'Daily') p
  WHERE Exchange = P_Exchange AND Scrip = P_Scrip AND ClientCode = P_ClientCode AND OrderPlacedBy = P_OrderPlacedBy
  GROUP BY ClientCode, TradingAccount, Exchange, Scrip, p.NetPositionType;
  SELECT * FROM SelfNetPositionQuery WHERE Exchange = P_Exchange AND Scrip = P_Scrip AND ClientCode = P_ClientCode
    AND TradingAccount = P_TradingAccount;
END $$

DROP PROCEDURE IF EXISTS Usp_UpdateDBAfterTradeDownload $$
CREATE PROCEDURE Usp_UpdateDBAfterTradeDownload(IN P_ClientCode VARCHAR(100))
BEGIN
  -- After the trade book is downloaded, orders take their executed quantity and average price from it.
  UPDATE OrdersBook o
    JOIN (SELECT Exchange, ExchangeOrderNumber, SUM(Quantity) AS Qty, SUM(Amount) / NULLIF(SUM(Quantity * IF(PQFactor > 0, PQFactor, 1)), 0) AS Avg
          FROM Trade GROUP BY Exchange, ExchangeOrderNumber) t
      ON t.Exchange = o.Exchange AND t.ExchangeOrderNumber = o.ExchangeOrderNumber
  SET o.TotalExecutedQuantity = t.Qty, o.AvgPrice = IFNULL(t.Avg, 0),
      o.PendingQuantity = IF(o.Quantity > t.Qty, o.Quantity - t.Qty, 0)
  WHERE IFNULL(P_ClientCode, '') IN ('', 'ALL') OR o.ClientCode = P_ClientCode;
END $$

DROP PROCEDURE IF EXISTS usp_GetOrderTradeDetails $$
CREATE PROCEDURE usp_GetOrderTradeDetails(IN P_TableName VARCHAR(100), IN P_Filter TEXT)
BEGIN
  -- The trade book's totals of the trades the filter picks: buy quantity, value and average price, the same of the sells, and the count.
  SET @src = CONCAT(' FROM `', REPLACE(P_TableName, '`', ''), '` WHERE ', IF(IFNULL(P_Filter, '') = '', '1 = 1', CONCAT('(', P_Filter, ')')));
  SET @sql = CONCAT('SELECT SUM(Quantity) AS BuyQty, SUM(Amount) AS BuyAmt, SUM(Amount) / NULLIF(SUM(Quantity), 0) AS BuyATP', @src, ' AND BS = ''B''');
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
  SET @sql = CONCAT('SELECT SUM(Quantity) AS SellQty, SUM(Amount) AS SellAmt, SUM(Amount) / NULLIF(SUM(Quantity), 0) AS SellATP', @src, ' AND BS = ''S''');
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
  SET @sql = CONCAT('SELECT COUNT(*) AS `Count`', @src);
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
END $$

DROP PROCEDURE IF EXISTS Usp_UpdateDPHoldingReport $$
CREATE PROCEDURE Usp_UpdateDPHoldingReport(IN P_OpenQuantity VARCHAR(50), IN P_PendingQty VARCHAR(50), IN P_TradedQty VARCHAR(50),
  IN P_AvailableQty VARCHAR(50), IN P_LastTradedPrice VARCHAR(50), IN P_AMSID VARCHAR(50), IN P_CollateralValue VARCHAR(50))
BEGIN
  UPDATE DPHoldingReport SET OpenQty = P_OpenQuantity, PendingQty = P_PendingQty, TradedQty = P_TradedQty,
    AvailableQty = P_AvailableQty, LastTradedPrice = P_LastTradedPrice, CollateralValue = P_CollateralValue,
    CalcMarketValue = TotalAssetQty * P_LastTradedPrice, CalcM2M = TotalAssetQty * (P_LastTradedPrice - HoldAvgPrice),
    DailyGainloss = TotalAssetQty * (P_LastTradedPrice - ClosePrice)
  WHERE AMSID = P_AMSID;
  SELECT * FROM DPHoldingReportView WHERE AMSID = P_AMSID;
END $$

DROP PROCEDURE IF EXISTS Usp_UpdateAssetReport $$
CREATE PROCEDURE Usp_UpdateAssetReport(IN P_OpenQuantity VARCHAR(50), IN P_PendingQty VARCHAR(50), IN P_TradedQty VARCHAR(50),
  IN P_AvailableQty VARCHAR(50), IN P_LastTradedPrice VARCHAR(50), IN P_AMSID VARCHAR(50), IN P_CollateralValue VARCHAR(50))
BEGIN
  UPDATE AssetReport SET OpenQty = P_OpenQuantity, PendingQty = P_PendingQty, TradedQty = P_TradedQty,
    AvailableQty = P_AvailableQty, LastTradedPrice = P_LastTradedPrice, CollateralValue = P_CollateralValue,
    CalcMarketValue = TotalAssetQty * P_LastTradedPrice, CalcM2M = TotalAssetQty * (P_LastTradedPrice - HoldAvgPrice),
    DailyGainloss = TotalAssetQty * (P_LastTradedPrice - ClosePrice)
  WHERE AMSID = P_AMSID;
  -- the updated asset report row, as AssetReportView shows it
  SELECT a.*, a.TotalAssetQty * a.LastTradedPrice AS MarketValue FROM AssetReport a WHERE AMSID = P_AMSID;
END $$

DROP PROCEDURE IF EXISTS USP_UpdateLotSizeOrderhistory $$
CREATE PROCEDURE USP_UpdateLotSizeOrderhistory()
BEGIN
  -- Order history rows take the lot size of their contract from the scrip masters.
  UPDATE OrderHistory h JOIN FONSEScripMaster m ON m.Token = h.ScripCode SET h.LotSize = m.LotSize WHERE h.Exchange = 'FONSE';
  UPDATE OrderHistory h JOIN FOBSEScripMaster m ON m.Token = h.ScripCode SET h.LotSize = m.LotSize WHERE h.Exchange = 'FOBSE';
  UPDATE OrderHistory h JOIN CDNSEScripMaster m ON m.Token = h.ScripCode SET h.LotSize = m.LotSize WHERE h.Exchange = 'CDNSE';
  UPDATE OrderHistory h JOIN CDBSEScripMaster m ON m.Token = h.ScripCode SET h.LotSize = m.LotSize WHERE h.Exchange = 'CDBSE';
  UPDATE OrderHistory h JOIN MCXScripMaster m ON m.Token = h.ScripCode SET h.LotSize = m.LotSize WHERE h.Exchange = 'MCX';
  UPDATE OrderHistory h JOIN NCDEXScripMaster m ON m.Token = h.ScripCode SET h.LotSize = m.LotSize WHERE h.Exchange = 'NCDEX';
  UPDATE OrderHistory h JOIN NSEScripMaster m ON m.Token = h.ScripCode SET h.LotSize = m.LotSize WHERE h.Exchange = 'NSE';
  UPDATE OrderHistory h JOIN BSEScripMaster m ON m.Token = h.ScripCode SET h.LotSize = m.LotSize WHERE h.Exchange = 'BSE';
END $$

DROP PROCEDURE IF EXISTS Usp_DeleteDuplicateRecord $$
CREATE PROCEDURE Usp_DeleteDuplicateRecord()
BEGIN
  -- A report download can bring an order in twice: one row per OrderID is kept (the latest
  -- BrokerTranID) and the rows taken out are returned, so the cache can drop them too.
  DROP TEMPORARY TABLE IF EXISTS tmpRemoved;
  DROP TEMPORARY TABLE IF EXISTS tmpKeep;
  CREATE TEMPORARY TABLE tmpRemoved AS
    SELECT OrderID, BrokerTranID FROM (SELECT OrderID, BrokerTranID,
      ROW_NUMBER() OVER (PARTITION BY OrderID ORDER BY BrokerTranID + 0 DESC) AS rn FROM OrdersBook) x WHERE rn > 1;
  CREATE TEMPORARY TABLE tmpKeep LIKE OrdersBook;
  INSERT INTO tmpKeep SELECT o.* FROM OrdersBook o
    WHERE o.OrderID IN (SELECT OrderID FROM tmpRemoved)
      AND o.BrokerTranID + 0 = (SELECT MAX(b.BrokerTranID + 0) FROM OrdersBook b WHERE b.OrderID = o.OrderID)
    GROUP BY o.OrderID;
  DELETE FROM OrdersBook WHERE OrderID IN (SELECT OrderID FROM tmpRemoved);
  INSERT INTO OrdersBook SELECT * FROM tmpKeep;
  SELECT OrderID, BrokerTranID FROM tmpRemoved;
  DROP TEMPORARY TABLE tmpKeep;
  DROP TEMPORARY TABLE tmpRemoved;
END $$

DROP PROCEDURE IF EXISTS USP_RemoveFetchTrailingStopLossEntry $$
CREATE PROCEDURE USP_RemoveFetchTrailingStopLossEntry()
BEGIN
  -- Trailing stop losses of orders that are no longer open are dropped; the rest are returned.
  DELETE t FROM trailingstoploss t JOIN OrdersBook o ON o.OrderID = t.OrderId
  WHERE UPPER(o.Status) IN ('TRADED', 'EXECUTED', 'CANCELLED', 'REJECTED', 'EXPIRED');
  SELECT * FROM trailingstoploss;
END $$

DROP PROCEDURE IF EXISTS Usp_InsertIndexScripInScripMaster $$
CREATE PROCEDURE Usp_InsertIndexScripInScripMaster(IN P_Exchange VARCHAR(50))
BEGIN
  -- Index tokens from IndexMapping become rows of the exchange's scrip master, so they can be looked up like scrips.
  -- A row's code (LookUpService: an NSE row's ShortName and Series, a BSE row's ShortName) is the index's trading name,
  -- by which the feed quotes it, the indices view's saved list subscribes to it and Set Index adds it; the company name
  -- is its display name.
  IF P_Exchange IN ('ALL', 'NSE') THEN
    INSERT INTO NSEScripMaster (Token, ShortName, Scrip, CompanyName, Series, MarketType)
    SELECT i.Token, i.TradingIndex, i.TradingIndex, i.DisplayIndex, '', 'IDX' FROM IndexMapping i
    WHERE i.Exchange = 'NSE' AND NOT EXISTS (SELECT 1 FROM NSEScripMaster m WHERE m.Token = i.Token);
  END IF;
  IF P_Exchange IN ('ALL', 'BSE') THEN
    INSERT INTO BSEScripMaster (Token, ShortName, Scrip, CompanyName, Series, MarketType)
    SELECT i.Token, i.TradingIndex, i.TradingIndex, i.DisplayIndex, 'IDX', 'IDX' FROM IndexMapping i
    WHERE i.Exchange = 'BSE' AND NOT EXISTS (SELECT 1 FROM BSEScripMaster m WHERE m.Token = i.Token);
  END IF;
END $$

DROP PROCEDURE IF EXISTS Usp_DeleteSpreadContractFromScripMaster $$
CREATE PROCEDURE Usp_DeleteSpreadContractFromScripMaster()
BEGIN
  -- Spread contracts (two legs, "SPD"/"-" in the contract) are not traded from the terminal's masters.
  DELETE FROM FONSEScripMaster WHERE InstrumentName LIKE '%SPD%' OR ContractName LIKE '%SPREAD%';
  DELETE FROM CDNSEScripMaster WHERE InstrumentName LIKE '%SPD%' OR ContractName LIKE '%SPREAD%';
  DELETE FROM MCXScripMaster WHERE InstrumentName LIKE '%SPD%' OR ContractName LIKE '%SPREAD%';
  DELETE FROM NCDEXScripMaster WHERE InstrumentName LIKE '%SPD%' OR ContractName LIKE '%SPREAD%';
END $$

DROP PROCEDURE IF EXISTS Usp_ReplaceDasFromScripMaster $$
CREATE PROCEDURE Usp_ReplaceDasFromScripMaster()
BEGIN
  -- Equity masters (NSE, BSE, OFSNSE) carry '-' for an empty company or ISIN; it is cleared.
  UPDATE NSEScripMaster SET CompanyName = IF(CompanyName = '-', '', CompanyName), ISINCode = IF(ISINCode = '-', '', ISINCode);
  UPDATE BSEScripMaster SET CompanyName = IF(CompanyName = '-', '', CompanyName), ISINCode = IF(ISINCode = '-', '', ISINCode);
  UPDATE OFSNSEScripMaster SET CompanyName = IF(CompanyName = '-', '', CompanyName), ISINCode = IF(ISINCode = '-', '', ISINCode);
END $$

DROP PROCEDURE IF EXISTS sp_GetTokenForScrip $$
CREATE PROCEDURE sp_GetTokenForScrip(IN P_Exchange VARCHAR(50), IN P_ScripList TEXT)
BEGIN
  -- Tokens of the scrips named in a comma separated list, from the exchange's scrip master.
  SET @sql = CONCAT('SELECT Token, ShortName, Scrip, Series FROM `', REPLACE(P_Exchange, '`', ''),
                    'ScripMaster` WHERE FIND_IN_SET(ShortName, ?) > 0 OR FIND_IN_SET(Scrip, ?) > 0');
  SET @list = REPLACE(IFNULL(P_ScripList, ''), '''', '');
  PREPARE stmt FROM @sql; EXECUTE stmt USING @list, @list; DEALLOCATE PREPARE stmt;
END $$

DROP PROCEDURE IF EXISTS usp_GetSecurityMasterSchema $$
CREATE PROCEDURE usp_GetSecurityMasterSchema(IN `Schema` INT)
BEGIN
  -- 1: the scrip master tables and their number; 0: the columns of every scrip master.
  IF `Schema` = 1 THEN
    SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME LIKE '%scripmaster' ORDER BY TABLE_NAME;
    SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME LIKE '%scripmaster';
  ELSE
    SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE FROM information_schema.COLUMNS
    WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME LIKE '%scripmaster' ORDER BY TABLE_NAME, ORDINAL_POSITION;
  END IF;
END $$

DROP PROCEDURE IF EXISTS usp_CreateScripMapping $$
CREATE PROCEDURE usp_CreateScripMapping(IN P_MappedName VARCHAR(100), IN P_NSESymbol VARCHAR(100), IN P_BSESymbol VARCHAR(100),
  IN P_NSESeries VARCHAR(50), IN P_ScripDesc VARCHAR(1000), IN P_Action VARCHAR(20))
BEGIN
  -- Maps one name to the NSE and BSE scrip; codes and ISIN come from the scrip masters. Action 3 (after a master
  -- download, no name given) maps each NSE scrip not mapped yet to the BSE scrip of its ISIN, under its NSE symbol.
  IF P_Action = '3' THEN
    INSERT INTO ScripMapping (MappedName, NSESymbol, BSESymbol, NSESeries, NSEScripCode, BSEScripCode, ISINCode, ScripDesc)
    SELECT n.ShortName, n.ShortName, b.ShortName, n.Series, n.Token, b.Token, n.ISINCode, n.CompanyName
    FROM NSEScripMaster n JOIN BSEScripMaster b ON b.ISINCode = n.ISINCode
    WHERE IFNULL(n.ISINCode, '') <> '' AND NOT EXISTS (SELECT 1 FROM ScripMapping m WHERE m.NSEScripCode = n.Token);
  ELSE
    DELETE FROM ScripMapping WHERE MappedName = P_MappedName;
    IF UPPER(IFNULL(P_Action, '')) NOT IN ('DELETE', 'D', 'REMOVE') THEN
      INSERT INTO ScripMapping (MappedName, NSESymbol, BSESymbol, NSESeries, NSEScripCode, BSEScripCode, ISINCode, ScripDesc)
      VALUES (P_MappedName, P_NSESymbol, P_BSESymbol, P_NSESeries,
        (SELECT Token FROM NSEScripMaster WHERE ShortName = P_NSESymbol AND Series = P_NSESeries LIMIT 1),
        (SELECT Token FROM BSEScripMaster WHERE ShortName = P_BSESymbol LIMIT 1),
        IFNULL((SELECT ISINCode FROM NSEScripMaster WHERE ShortName = P_NSESymbol AND Series = P_NSESeries LIMIT 1),
               (SELECT ISINCode FROM BSEScripMaster WHERE ShortName = P_BSESymbol LIMIT 1)), P_ScripDesc);
    END IF;
  END IF;
  SELECT * FROM ScripMapping WHERE MappedName = P_MappedName;
END $$

DROP PROCEDURE IF EXISTS sp_ReportComboboxFill $$
CREATE PROCEDURE sp_ReportComboboxFill(IN P_TableName VARCHAR(100), IN P_Filter1 TEXT, IN P_Filter2 TEXT, IN P_Filter3 TEXT,
  IN P_Filter4 TEXT, IN P_Filter5 TEXT, IN P_Filter6 TEXT, IN P_Filter7 TEXT)
BEGIN
  -- One result set per filter given: 'ALL', then the distinct values of the column the filter names (its
  -- first word, e.g. "Scrip <> ''" gives the Scrip values), from the report table, where the filter holds.
  DECLARE i INT DEFAULT 1;
  DECLARE f TEXT;
  DECLARE c VARCHAR(100);
  WHILE i <= 7 DO
    SET f = TRIM(ELT(i, P_Filter1, P_Filter2, P_Filter3, P_Filter4, P_Filter5, P_Filter6, P_Filter7));
    IF IFNULL(f, '') <> '' THEN
      SET c = REPLACE(REPLACE(REPLACE(SUBSTRING_INDEX(f, ' ', 1), '`', ''), '<', ''), '>', '');
      SET c = SUBSTRING_INDEX(SUBSTRING_INDEX(c, '=', 1), '!', 1);
      SET @sql = CONCAT('SELECT `', c, '` FROM (SELECT ''ALL'' AS `', c, '`, 0 AS o UNION SELECT DISTINCT `', c, '`, 1 FROM `',
                        REPLACE(P_TableName, '`', ''), '` WHERE ', f, ') x ORDER BY o, `', c, '`');
      PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
    END IF;
    SET i = i + 1;
  END WHILE;
END $$

DROP PROCEDURE IF EXISTS usp_ReportComboboxFillScripTradingAc $$
CREATE PROCEDURE usp_ReportComboboxFillScripTradingAc(IN P_TableName VARCHAR(100), IN P_Filter1 TEXT, IN P_Filter2 TEXT)
BEGIN
  -- The scrips (where Filter1 holds) and trading accounts (where Filter2 holds) a report's filter combos show.
  SET @sql = CONCAT('SELECT DISTINCT Scrip FROM `', REPLACE(P_TableName, '`', ''), '`',
                    IF(IFNULL(P_Filter1, '') = '', '', CONCAT(' WHERE ', P_Filter1)), ' ORDER BY Scrip');
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
  SET @sql = CONCAT('SELECT DISTINCT TradingAccount FROM `', REPLACE(P_TableName, '`', ''), '`',
                    IF(IFNULL(P_Filter2, '') = '', '', CONCAT(' WHERE ', P_Filter2)), ' ORDER BY TradingAccount');
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
END $$

DROP PROCEDURE IF EXISTS USP_GetClientSegmentFromDPHolding $$
CREATE PROCEDURE USP_GetClientSegmentFromDPHolding(IN P_IsAutoAsset VARCHAR(10))
BEGIN
  -- Clients and segment accounts that hold stock: from the asset report when auto asset is on, else the DP holding.
  IF P_IsAutoAsset = 'YES' THEN
    SELECT DISTINCT ClientCode, SegmentAccount FROM AssetReport WHERE ClientCode <> '' ORDER BY ClientCode, SegmentAccount;
  ELSE
    SELECT DISTINCT ClientCode, SegmentAccount FROM DPHoldingReport WHERE ClientCode <> '' ORDER BY ClientCode, SegmentAccount;
  END IF;
END $$

DROP PROCEDURE IF EXISTS GetDPHoldingComboBoxFill $$
CREATE PROCEDURE GetDPHoldingComboBoxFill(IN P_Source VARCHAR(50), IN P_IsSequnce VARCHAR(10))
BEGIN
  -- Filter values of the DP holding (or asset, when Source names it) report: clients, then scrips, then segments.
  IF UPPER(IFNULL(P_Source, '')) LIKE '%ASSET%' THEN
    SELECT DISTINCT ClientCode FROM AssetReport ORDER BY ClientCode;
    SELECT DISTINCT IF(NSECode <> '', NSECode, BSECode) AS Scrip FROM AssetReport ORDER BY Scrip;
    SELECT DISTINCT SegmentAccount FROM AssetReport ORDER BY IF(P_IsSequnce = 'YES', SourceSequence, SegmentAccount);
  ELSE
    SELECT DISTINCT ClientCode FROM DPHoldingReport ORDER BY ClientCode;
    SELECT DISTINCT IF(NSECode <> '', NSECode, BSECode) AS Scrip FROM DPHoldingReport ORDER BY Scrip;
    SELECT DISTINCT SegmentAccount FROM DPHoldingReport ORDER BY IF(P_IsSequnce = 'YES', SourceSequence, SegmentAccount);
  END IF;
END $$

DROP PROCEDURE IF EXISTS USP_GetExchangeWiseNetValue $$
CREATE PROCEDURE USP_GetExchangeWiseNetValue(IN P_exchange VARCHAR(50), IN P_logincode VARCHAR(100))
BEGIN
  -- Net value (sell value less buy value) of the settlement positions, per exchange, for one client or ALL.
  SELECT ROUND(SUM(SellVal - BuyVal), 2) AS NetValue, Exchange FROM NetPosition
  WHERE NetPositionType = 'Settlement' AND (P_exchange = 'ALL' OR Exchange = P_exchange)
    AND (P_logincode = 'ALL' OR ClientCode = P_logincode)
  GROUP BY Exchange;
END $$

DROP PROCEDURE IF EXISTS USP_fetchNetPositionDFCScripCode $$
CREATE PROCEDURE USP_fetchNetPositionDFCScripCode(IN P_PreferredExchange VARCHAR(50))
BEGIN
  -- Scrips held in the net position (for the feed to subscribe), for one exchange or ALL.
  SELECT DISTINCT Exchange, UMC, DFCScripCode, Scrip, Symbol, InstrumentType FROM NetPosition
  WHERE IFNULL(P_PreferredExchange, 'ALL') IN ('', 'ALL') OR Exchange = P_PreferredExchange;
END $$

DROP PROCEDURE IF EXISTS Usp_InsertMessageLog $$
CREATE PROCEDURE Usp_InsertMessageLog(IN P_Exchange VARCHAR(50), IN P_Scrip VARCHAR(200), IN P_MessageType VARCHAR(100),
  IN P_ETime VARCHAR(50), IN P_Message TEXT, IN P_IsReturn INT)
BEGIN
  INSERT INTO MessageLog (MessageType, Message, ETime, Exchange, Scrip) VALUES (P_MessageType, P_Message, P_ETime, P_Exchange, P_Scrip);
  IF P_IsReturn = 1 THEN
    SELECT * FROM MessageLog WHERE SrNo = LAST_INSERT_ID();
  END IF;
END $$

DROP PROCEDURE IF EXISTS Usp_InsertAdminMessageLog $$
CREATE PROCEDURE Usp_InsertAdminMessageLog(IN P_Exchange VARCHAR(50), IN P_MessageType VARCHAR(100), IN P_Message TEXT,
  IN P_ETime VARCHAR(50), IN P_Scrip VARCHAR(200), IN P_Price VARCHAR(50), IN P_Quantity VARCHAR(50), IN P_CoverTargetPrice VARCHAR(50),
  IN P_CoverTriggerPrice VARCHAR(50), IN P_TradingAccount VARCHAR(100), IN P_BS VARCHAR(10), IN P_BasketName VARCHAR(100),
  IN P_IsReturn INT)
BEGIN
  INSERT INTO MessageLog (MessageType, Message, ETime, Exchange, Scrip, Price, Quantity, CoverTargetPrice, CoverTriggerPrice,
    TradingAccount, BS, BasketName)
  VALUES (P_MessageType, P_Message, P_ETime, P_Exchange, P_Scrip, P_Price, P_Quantity, P_CoverTargetPrice, P_CoverTriggerPrice,
    P_TradingAccount, P_BS, P_BasketName);
  IF P_IsReturn = 1 THEN
    SELECT * FROM MessageLog WHERE SrNo = LAST_INSERT_ID();
  END IF;
END $$

DROP PROCEDURE IF EXISTS Usp_InsertOrdersTradesInMessageLog $$
CREATE PROCEDURE Usp_InsertOrdersTradesInMessageLog(IN P_Exchange VARCHAR(50), IN P_Scrip VARCHAR(200), IN P_BS VARCHAR(10),
  IN P_Client VARCHAR(100), IN P_MessageType VARCHAR(100), IN P_ETime VARCHAR(50), IN P_Message TEXT)
BEGIN
  INSERT INTO MessageLog (MessageType, Message, ETime, `Client`, Exchange, Scrip, BS)
  VALUES (P_MessageType, P_Message, P_ETime, P_Client, P_Exchange, P_Scrip, P_BS);
  SELECT * FROM MessageLog WHERE SrNo = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS USP_InsertAlertLog $$
CREATE PROCEDURE USP_InsertAlertLog(IN P_Exchange VARCHAR(50), IN P_Scrip VARCHAR(200), IN P_InstrumentType VARCHAR(100),
  IN P_InstrumentName VARCHAR(100), IN P_Code VARCHAR(100), IN P_Symbol VARCHAR(100), IN P_Series VARCHAR(50),
  IN P_ExpiryDate VARCHAR(50), IN P_StrikePrice VARCHAR(50), IN P_OptionType VARCHAR(20), IN P_AlertTime VARCHAR(50),
  IN P_AlertCondition TEXT, IN P_AlertName VARCHAR(100), IN P_Message TEXT)
BEGIN
  -- The caller sends the alert type and sub type in the InstrumentType and InstrumentName parameters.
  INSERT INTO AlertLog (Exchange, Scrip, AlertType, AlertSubType, Code, Symbol, Series, ExpiryDate, StrikePrice, OptionType,
    AlertTime, AlertCondition, AlertName, Message, AlertDate, InstrumentType, InstrumentName)
  VALUES (P_Exchange, P_Scrip, P_InstrumentType, P_InstrumentName, P_Code, P_Symbol, P_Series, P_ExpiryDate, P_StrikePrice,
    P_OptionType, P_AlertTime, P_AlertCondition, P_AlertName, P_Message, SUBSTRING_INDEX(P_AlertTime, ' ', 1), P_InstrumentType,
    P_InstrumentName);
  SELECT AlertLogId, Exchange, Scrip, AlertType, AlertSubType, Code, Symbol, Series, ExpiryDate, StrikePrice, OptionType, AlertTime,
    AlertCondition, AlertName, Message, AlertDate FROM AlertLog WHERE AlertLogId = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS Usp_InsertPortfolioScanner $$
CREATE PROCEDURE Usp_InsertPortfolioScanner(IN P_ConditionName VARCHAR(100), IN P_PortfolioName VARCHAR(100))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM PortfolioScanner WHERE ConditionName = P_ConditionName AND PortfolioName = P_PortfolioName) THEN
    INSERT INTO PortfolioScanner (ConditionName, PortfolioName) VALUES (P_ConditionName, P_PortfolioName);
  END IF;
  SELECT * FROM PortfolioScanner WHERE ConditionName = P_ConditionName;
END $$

DROP PROCEDURE IF EXISTS usp_InsertExternalOrderRequestLog $$
CREATE PROCEDURE usp_InsertExternalOrderRequestLog(IN P_Exchange VARCHAR(50), IN P_ScripCode VARCHAR(100), IN P_BuySell VARCHAR(10),
  IN P_OrderCategory VARCHAR(50), IN P_Price VARCHAR(50), IN P_TriggerPrice VARCHAR(50), IN P_Quantity VARCHAR(50),
  IN P_ClientCode VARCHAR(100), IN P_TradingAccount VARCHAR(100), IN P_Validity VARCHAR(50), IN P_Remarks TEXT)
BEGIN
  -- An order request received from outside (the automated trading service), logged before it is acted on.
  INSERT INTO ExternalOrderRequestLog (LogTime, Exchange, ScripCode, BuySell, OrderCategory, Price, TriggerPrice, Quantity, ClientCode,
    TradingAccount, Validity, Remarks)
  VALUES (DATE_FORMAT(NOW(), '%Y-%m-%d %H:%i:%s'), P_Exchange, P_ScripCode, P_BuySell, P_OrderCategory, P_Price, P_TriggerPrice,
    P_Quantity, P_ClientCode, P_TradingAccount, P_Validity, P_Remarks);
  SELECT * FROM ExternalOrderRequestLog WHERE Id = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS Usp_InsertUpdateSliceOrder $$
CREATE PROCEDURE Usp_InsertUpdateSliceOrder(IN P_StartTime VARCHAR(50), IN P_EndTime VARCHAR(50), IN P_TotalSlicingQty VARCHAR(50),
  IN P_QtyPerSlice VARCHAR(50), IN P_SlicingType VARCHAR(50), IN P_SlicingStatus VARCHAR(50), IN P_SlicingDate VARCHAR(50),
  IN P_RemainingQty VARCHAR(50), IN P_Completed INT, IN P_SlicingHeldQty VARCHAR(50), IN P_RejectedQty VARCHAR(50),
  IN P_OrderSliceId INT, IN P_EXCHANGE VARCHAR(50), IN P_Code VARCHAR(100), IN P_Symbol VARCHAR(100), IN P_TradingAccount VARCHAR(100),
  IN P_PRICE VARCHAR(50), IN P_ProCli VARCHAR(20), IN P_BuySellType VARCHAR(10), IN P_ClientCode VARCHAR(100),
  IN P_TriggerPrice VARCHAR(50), IN P_ExpiryDate VARCHAR(50), IN P_StrikePrice VARCHAR(50), IN P_OptionType VARCHAR(20),
  IN P_Scrip VARCHAR(200), IN P_ProductType VARCHAR(50), IN P_OrderType VARCHAR(50), IN P_TermValidity VARCHAR(50),
  IN P_SliceName VARCHAR(100))
BEGIN
  -- The slicing plan of an order: the slice order row is created, or its plan and counters updated.
  IF NOT EXISTS (SELECT 1 FROM SliceOrder WHERE OrderSliceID = P_OrderSliceId) THEN
    INSERT INTO SliceOrder (OrderSliceID, Exchange, ScripCode, Symbol, TradingAccount, Price, ProOrCli, BuySellType, BuySellIndicator,
      ClientCode, TriggerPrice, ExpiryDate, StrikePrice, OptionType, Scrip, ProductType, OrderType, Validity)
    VALUES (P_OrderSliceId, P_EXCHANGE, P_Code, P_Symbol, P_TradingAccount, P_PRICE, P_ProCli, P_BuySellType, P_BuySellType,
      P_ClientCode, P_TriggerPrice, P_ExpiryDate, P_StrikePrice, P_OptionType, P_Scrip, P_ProductType, P_OrderType, P_TermValidity);
  END IF;
  UPDATE SliceOrder SET StartTime = P_StartTime, EndTime = P_EndTime, TotalSlicingQty = P_TotalSlicingQty, QtyPerSlice = P_QtyPerSlice,
    SlicingType = P_SlicingType, SlicingStatus = P_SlicingStatus, SlicingDate = P_SlicingDate, RemainingQty = P_RemainingQty,
    Completed = P_Completed, SlicingHeldQty = P_SlicingHeldQty, RejectedQty = P_RejectedQty, SliceName = P_SliceName
  WHERE OrderSliceID = P_OrderSliceId;
  SELECT * FROM SliceOrder WHERE OrderSliceID = P_OrderSliceId;
END $$

DROP PROCEDURE IF EXISTS Usp_InsertOrderSlicingDetails $$
CREATE PROCEDURE Usp_InsertOrderSlicingDetails(IN P_OrderSliceID INT, IN P_SliceDetailID INT, IN P_OrderID VARCHAR(100),
  IN P_ClientCode VARCHAR(100), IN P_TriggerPrice VARCHAR(50), IN P_TermValidity VARCHAR(50), IN P_SliceStatus VARCHAR(50),
  IN P_SliceType VARCHAR(50), IN P_SliceScheduledTime VARCHAR(50), IN P_SliceCreatedTime VARCHAR(50), IN P_TotalQuantity VARCHAR(50),
  IN P_EXCHANGE VARCHAR(50), IN P_Code VARCHAR(100), IN P_Symbol VARCHAR(100), IN P_Series VARCHAR(50), IN P_TradedQuantity VARCHAR(50),
  IN P_PendingQuantity VARCHAR(50), IN P_PRICE VARCHAR(50), IN P_ProOrCli VARCHAR(20), IN P_BuySellType VARCHAR(10),
  IN P_GoodTillDaysOrDates VARCHAR(50), IN P_InstrumentName VARCHAR(50), IN P_ExpiryDate VARCHAR(50), IN P_StrikePrice VARCHAR(50),
  IN P_OptionType VARCHAR(20), IN P_Scrip VARCHAR(200), IN P_ProductType VARCHAR(50), IN P_InstrumentType VARCHAR(50),
  IN P_BlockVolume VARCHAR(50), IN P_VolumePercentage VARCHAR(50))
BEGIN
  -- One scheduled slice of a sliced order.
  INSERT INTO OrderSlicingDetails (OrderSliceId, SliceDetailID, OrderId, ClientCode, TriggerPrice, TermValidity, SliceStatus, SliceType,
    SliceScheduledTime, SliceCreatedTime, TotalQuantity, Exchange, Code, Symbol, Series, TradedQuantity, PendingQuantity, Price,
    ProOrCli, BuySellType, GoodTillDaysOrDates, InstrumentName, ExpiryDate, StrikePrice, OptionType, Scrip, ProductType,
    InstrumentType, BlockVolume, VolumePercentage, OrderType)
  SELECT P_OrderSliceID, P_SliceDetailID, P_OrderID, P_ClientCode, P_TriggerPrice, P_TermValidity, P_SliceStatus, P_SliceType,
    P_SliceScheduledTime, P_SliceCreatedTime, P_TotalQuantity, P_EXCHANGE, P_Code, P_Symbol, P_Series, P_TradedQuantity,
    P_PendingQuantity, P_PRICE, P_ProOrCli, P_BuySellType, P_GoodTillDaysOrDates, P_InstrumentName, P_ExpiryDate, P_StrikePrice,
    P_OptionType, P_Scrip, P_ProductType, P_InstrumentType, P_BlockVolume, P_VolumePercentage,
    (SELECT OrderType FROM SliceOrder WHERE OrderSliceID = P_OrderSliceID LIMIT 1);
  SELECT * FROM OrderSlicingDetails WHERE OrderSliceId = P_OrderSliceID AND SliceDetailID = P_SliceDetailID;
END $$

DROP PROCEDURE IF EXISTS USP_CombinedNetPosition $$
CREATE PROCEDURE USP_CombinedNetPosition(IN pClientCode VARCHAR(100), IN pTradingAccount VARCHAR(100), IN pScripKey VARCHAR(100),
  IN pReserved VARCHAR(100))
BEGIN
  -- Rows of COMBINEDNETPOSITION: all of them for the report, or the one a trade changed (client, trading
  -- account, ISIN or DFC scrip code). 'ALL' (or '') leaves a key open.
  SELECT * FROM COMBINEDNETPOSITION
  WHERE (IFNULL(pClientCode, '') IN ('', 'ALL') OR ClientCode = pClientCode)
    AND (IFNULL(pTradingAccount, '') IN ('', 'ALL') OR TradingAccount = pTradingAccount)
    AND (IFNULL(pScripKey, '') IN ('', 'ALL') OR ScripId = pScripKey);
END $$

DROP PROCEDURE IF EXISTS usp_GetM2MBPLAvailableCash $$
CREATE PROCEDURE usp_GetM2MBPLAvailableCash(IN ClientCode VARCHAR(100))
BEGIN
  -- A client's M2M and booked P/L (settlement positions) with the cash left in the margin report.
  SELECT IFNULL((SELECT SUM(n.M2M) FROM NetPosition n WHERE n.ClientCode = ClientCode AND n.NetPositionType = 'Settlement'), 0) AS M2M,
    IFNULL((SELECT SUM(n.BPL) FROM NetPosition n WHERE n.ClientCode = ClientCode AND n.NetPositionType = 'Settlement'), 0) AS BPL,
    IFNULL((SELECT SUM(m.CashDeposited - m.CashUsed) FROM ClientMargin m WHERE m.ClientCode = ClientCode), 0) AS CashAvailable;
END $$

DROP PROCEDURE IF EXISTS USP_GetClientListFromClientGroupMap $$
CREATE PROCEDURE USP_GetClientListFromClientGroupMap(IN GroupName VARCHAR(100))
BEGIN
  -- The group's client codes as one quoted, comma-separated list ('C1','C2') for a "ClientCode in (...)" filter.
  SELECT GROUP_CONCAT(QUOTE(g.ClientCode) ORDER BY g.ClientCode SEPARATOR ',') FROM ClientGroupMap g WHERE g.GroupName = GroupName;
END $$

DROP PROCEDURE IF EXISTS usp_GetNetPositionDataForMDepth $$
CREATE PROCEDURE usp_GetNetPositionDataForMDepth(IN Umc VARCHAR(100), IN Exchange VARCHAR(50), IN TableName VARCHAR(100),
  IN NetPositionType VARCHAR(50), IN MarketPrice VARCHAR(50), IN ClientCode VARCHAR(100), IN OrderPalcedBy VARCHAR(100))
BEGIN
  -- Totals of one scrip's net position for the market depth window, valued at the market price given,
  -- with the quantity still pending in open orders.
  SET @sql = CONCAT('SELECT IFNULL(SUM(M2M), 0) AS M2M, IFNULL(SUM(BPL), 0) AS BPL,',
    ' IFNULL(SUM(`Net Val` + `Net Qty` * ?), 0) AS M2MGainLoss, IFNULL(SUM(`Net Qty` * ?), 0) AS M2MPosition,',
    ' IFNULL(SUM(`Net Qty`), 0) AS NetQty, IFNULL(MAX(LotSize), 0) AS LotSize, IFNULL(SUM(`Net Val`), 0) AS NetVal,',
    ' IFNULL((SELECT SUM(PendingQuantity) FROM OrdersBook WHERE Exchange = ? AND ScripCode = ? AND BuySellIndicator = ''B''',
    ' AND Status IN (''ACCEPTED'', ''INPROCESS'')), 0) AS PendingBuyQty,',
    ' IFNULL((SELECT SUM(PendingQuantity) FROM OrdersBook WHERE Exchange = ? AND ScripCode = ? AND BuySellIndicator = ''S''',
    ' AND Status IN (''ACCEPTED'', ''INPROCESS'')), 0) AS PendingSellQty',
    ' FROM `', REPLACE(TableName, '`', ''), '` WHERE UMC = ? AND Exchange = ? AND NetPositionType = ? AND (? = '''' OR ClientCode = ?)');
  SET @mp = MarketPrice, @ex = Exchange, @umc = Umc, @npt = NetPositionType, @cc = IFNULL(ClientCode, '');
  PREPARE stmt FROM @sql;
  EXECUTE stmt USING @mp, @mp, @ex, @umc, @ex, @umc, @umc, @ex, @npt, @cc, @cc;
  DEALLOCATE PREPARE stmt;
END $$

DROP PROCEDURE IF EXISTS Usp_ClientCumulativeNetposition $$
CREATE PROCEDURE Usp_ClientCumulativeNetposition()
BEGIN
  -- Each client's position in each scrip, summed over trading accounts and exchanges.
  SELECT ClientCode, Scrip, SUM(BuyQty) AS `Buy Qty`, SUM(BuyVal) AS `Buy Val`, SUM(SellQty) AS `Sell Qty`, SUM(SellVal) AS `Sell Val`,
    SUM(BuyQty - SellQty) AS `Net Qty`, SUM(SellVal - BuyVal) AS `Net Val`, SUM(M2M) AS M2M, SUM(BPL) AS BPL
  FROM NetPosition WHERE NetPositionType = 'Settlement' GROUP BY ClientCode, Scrip ORDER BY ClientCode, Scrip;
END $$

DROP PROCEDURE IF EXISTS Usp_scripcumulativenetposition $$
CREATE PROCEDURE Usp_scripcumulativenetposition()
BEGIN
  -- Each scrip's position summed over all clients.
  SELECT Scrip, SUM(BuyQty) AS `Buy Qty`, SUM(BuyVal) AS `Buy Val`, SUM(SellQty) AS `Sell Qty`, SUM(SellVal) AS `Sell Val`,
    SUM(BuyQty - SellQty) AS `Net Qty`, SUM(SellVal - BuyVal) AS `Net Val`, SUM(M2M) AS M2M, SUM(BPL) AS BPL
  FROM NetPosition WHERE NetPositionType = 'Settlement' GROUP BY Scrip ORDER BY Scrip;
END $$

DELIMITER ;

-- The shipped defaults that "restore defaults" reads: the seeded preference rows.
INSERT INTO DefaultPreferencesSetting SELECT * FROM PreferencesSetting
WHERE NOT EXISTS (SELECT 1 FROM DefaultPreferencesSetting);
