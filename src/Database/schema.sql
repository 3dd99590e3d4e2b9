-- Invoices and credits with their line items; each line item is booked to one account code.
CREATE TABLE IF NOT EXISTS invoices (
	invoice_number INT NOT NULL PRIMARY KEY,
	invoice_date DATETIME NOT NULL,
	document_type CHAR(1) NOT NULL,
	company VARCHAR(200) NOT NULL,
	currency CHAR(3) NOT NULL,
	tax_class VARCHAR(20) NOT NULL,
	net DECIMAL(12,2) NOT NULL,
	gross DECIMAL(12,2) NOT NULL
);

CREATE TABLE IF NOT EXISTS invoice_line_items (
	id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	invoice_number INT NOT NULL,
	order_number VARCHAR(50) NOT NULL,
	description VARCHAR(500) NOT NULL,
	order_state VARCHAR(50) NOT NULL,
	tax_class VARCHAR(20) NOT NULL,
	payment_method VARCHAR(50) NOT NULL,
	vat_id VARCHAR(50) NOT NULL,
	order_created DATETIME NOT NULL,
	account_code VARCHAR(20) NOT NULL,
	amount DECIMAL(12,2) NOT NULL,
	FOREIGN KEY (invoice_number) REFERENCES invoices (invoice_number)
);
