# Starts the site as start.sh does, tries each job of the page as a browser would, then stops it.
import email, email.policy, os, re, signal, subprocess, time, urllib.error, urllib.parse, urllib.request

os.chdir(os.path.dirname(os.path.abspath(__file__)) + "/..")


def fetch(fields=None):
    try:
        with urllib.request.urlopen("http://127.0.0.1:8080/", fields and urllib.parse.urlencode(fields).encode(), 120) as answer:
            return answer.status, answer.read().decode()
    except urllib.error.HTTPError as error:
        return error.code, ""


def saved():
    return set(os.listdir("run/mail/new"))


def send(to):
    fields = dict(re.findall(r'name="(__\w+)" id="\w+" value="([^"]*)"', fetch()[1]), Txt_toaddress=to,
                  Txt_Subject="Hello", Txt_Bodycontent="Typed body", btn_sendemail="Send")
    before = saved()
    return fetch(fields)[0], saved() - before


def test_form_opens():
    status, page = fetch()
    assert status == 200 and len(re.findall('name="(Txt_toaddress|Txt_Subject|Txt_Bodycontent|btn_sendemail)"', page)) == 4


def test_send_to_two_addresses():
    status, new = send("a@one.test, b@two.test")
    assert status == 200 and len(new) == 1
    with open("run/mail/new/" + new.pop(), "rb") as file:
        message = email.message_from_binary_file(file, policy=email.policy.default)
    assert message["To"] == "a@one.test, b@two.test" and message["Subject"] == "Hello"
    parts = {part.get_content_type(): part for part in message.walk()}
    assert "Typed body<br/><html><body><h1>Happy Coding" in parts["text/html"].get_content()
    assert parts["image/jpeg"]["Content-ID"] == "<Email>"


def test_empty_to_sends_nothing():
    assert send("") == (500, set())


site = subprocess.Popen(["bash", "start.sh"], start_new_session=True)
for _ in range(100):
    try:
        if fetch()[0] == 200:
            break
    except OSError:
        pass
    time.sleep(3)
results = []
for test in (test_form_opens, test_send_to_two_addresses, test_empty_to_sends_nothing):
    try:
        test()
        results.append(True)
    except Exception as error:
        results.append(False)
        print("FAILED", test.__name__, repr(error))
os.killpg(site.pid, signal.SIGTERM)
print(f"{results.count(True)} passed, {results.count(False)} failed")
exit(False in results)
