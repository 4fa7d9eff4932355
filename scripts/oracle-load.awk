# Turns an Oracle-syntax script (statements end with ";", a routine with "/" alone on a line) into
# input for the mariadb client, in sql_mode ORACLE.
BEGIN { print "SET sql_mode='ORACLE';"; print "DELIMITER $$" }
/^[ \t]*--/ && !inblock { next }
/^\/[ \t]*$/ { print "$$"; inblock = 0; next }
!inblock && toupper($0) ~ /^[ \t]*CREATE[ \t]+(OR[ \t]+REPLACE[ \t]+)?(FUNCTION|PROCEDURE|TRIGGER)/ { inblock = 1 }
inblock { print; next }
/;[ \t]*$/ { sub(/;[ \t]*$/, ""); print; print "$$"; next }
{ print }
