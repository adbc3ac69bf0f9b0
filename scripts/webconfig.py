# Fills an instance's web.config for scripts/start.sh: the log folder as an absolute path (the
# code joins it with a backslash, which Mono maps only in absolute paths), the SMTP sink's port,
# and any Key=Value overrides of appSettings given on the command line.
import sys, xml.etree.ElementTree as ET
site, smtp_port, ldap_port, overrides = sys.argv[1], sys.argv[2], sys.argv[3], sys.argv[4:]
path = site + "/web.config"
tree = ET.parse(path)
settings = tree.getroot().find("appSettings")
values = {"LogPath": site + "/App_Data/logs", "SMTPServerPort": smtp_port}
for pair in overrides:
    key, _, value = pair.partition("=")
    values[key] = value.replace("@LDAP_PORT@", ldap_port).replace("@SITE@", site)
for key, value in values.items():
    node = next((n for n in settings.findall("add") if n.get("key") == key), None)
    if node is None:
        node = ET.SubElement(settings, "add", key=key)
    node.set("value", value)
tree.write(path, encoding="utf-8", xml_declaration=True)
