DELETE FROM invoice_line_items;
DELETE FROM invoices;
INSERT INTO invoices VALUES
	(1000, '2026-11-01 08:00', 'I', 'Outside Range AG', 'EUR', 'A', 9.00, 10.71),
	(1001, '2026-11-02 09:15', 'I', 'Acme Trading GmbH', 'EUR', 'A', 100.00, 119.00),
	(1002, '2026-11-03 10:00', 'I', 'Borealis Ltd', 'GBP', 'B', 250.50, 300.60),
	(1003, '2026-11-04 11:30', 'C', 'Acme Trading GmbH', 'EUR', 'A', -40.00, -47.60),
	(1004, '2026-11-05 12:00', 'I', 'Over Limit SA', 'EUR', 'A', 75.00, 89.25);
INSERT INTO invoice_line_items (invoice_number, order_number, description, order_state, tax_class, payment_method, vat_id, order_created, account_code, amount) VALUES
	(1000, 'O-0', 'Samples', 'shipped', 'A', 'Card', 'AT111', '2026-10-29 08:00', '4900', 9.00),
	(1001, 'O-1', 'Widgets', 'shipped', 'A', 'Invoice', 'DE123', '2026-10-30 08:00', '4000', 60.00),
	(1001, 'O-1', 'Freight', 'shipped', 'A', 'Invoice', 'DE123', '2026-10-30 08:00', '4400', 40.00),
	(1002, 'O-2', 'Consulting', 'closed', 'B', 'Card', 'GB999', '2026-11-01 14:20', '4400', 250.50),
	(1003, 'O-3', 'Widgets returned', 'returned', 'A', 'Invoice', 'DE123', '2026-11-02 16:45', '4000', -40.00),
	(1004, 'O-4', 'Gadgets', 'shipped', 'A', 'Card', 'FR777', '2026-11-04 09:10', '4000', 75.00);
