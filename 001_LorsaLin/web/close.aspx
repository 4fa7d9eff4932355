<%@ Page Language="C#" %>
<%-- Opened by Timer shortly before the session runs out. --%>
<html>
<head><title>Oturum</title></head>
<body>
    <p>Oturumunuzun süresi dolmak üzere. Kaydetmediğiniz bilgiler kaybolabilir.</p>
    <input type="button" value="Kapat" onclick="window.close();" />
</body>
</html>
