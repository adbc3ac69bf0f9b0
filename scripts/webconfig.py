# Fills an instance's web.config for scripts/start.sh: the log and temp folders as absolute paths (the
# code joins them with a backslash, which Mono maps only in absolute paths; the default temp folder
# ~/Temp would be a second name for the trial counter's folder temp/), the SMTP sink's port,
# and any Key=Value overrides of appSettings given on the command line. AD=1 first lays the
# directory-mode overlay web.AD.config over it (its appSettings, and its system.web
# elements added).
import sys, xml.etree.ElementTree as ET
site, smtp_port, ldap_port, overrides = sys.argv[1], sys.argv[2], sys.argv[3], sys.argv[4:]
path = site + "/web.config"
tree = ET.parse(path)
settings = tree.getroot().find("appSettings")
if "AD=1" in overrides:
    overlay = ET.parse(site + "/web.AD.config").getroot()
    overrides = [n.get("key") + "=" + n.get("value") for n in overlay.find("appSettings").findall("add")] + [o for o in overrides if o != "AD=1"]
    tree.getroot().find("system.web").extend(overlay.find("system.web"))
values = {"LogPath": site + "/App_Data/logs", "TempFolder": site + "/App_Data/temp", "SMTPServerPort": smtp_port}
for pair in overrides:
    key, _, value = pair.partition("=")
    values[key] = value.replace("@LDAP_PORT@", ldap_port).replace("@SITE@", site)
for key, value in values.items():
    node = next((n for n in settings.findall("add") if n.get("key") == key), None)
    if node is None:
        node = ET.SubElement(settings, "add", key=key)
    node.set("value", value)
tree.write(path, encoding="utf-8", xml_declaration=True)
